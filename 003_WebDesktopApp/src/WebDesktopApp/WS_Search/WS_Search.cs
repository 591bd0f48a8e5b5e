namespace WebDesktopApp.WS_Search {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_SearchSoap", Namespace="http://omnia.elvovia.it/")]
    public partial class WS_Search : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WS_Search() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Search_WS_Search;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetClassParameters", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetClassParameters(int subSystemId) {
            object[] results = this.Invoke("GetClassParameters", new object[] {
                        subSystemId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapObjectsByType", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapObjectsByType(string sObjectType) {
            object[] results = this.Invoke("GetMapObjectsByType", new object[] {
                        sObjectType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetRecordingSessions", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecordingSessions(int Page, int PageSize, string sWhereClause, string sOrderByClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ControllerID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo) {
            object[] results = this.Invoke("GetRecordingSessions", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        ControllerID,
                        dtFrom,
                        dtTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVmsExternalCode", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVmsExternalCode(string id) {
            object[] results = this.Invoke("GetVmsExternalCode", new object[] {
                        id});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RecordingSessionsCount", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecordingSessionsCount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ControllerID, string sWhereClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo) {
            object[] results = this.Invoke("RecordingSessionsCount", new object[] {
                        ControllerID,
                        sWhereClause,
                        dtFrom,
                        dtTo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetCameraModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetCameraModelList() {
            object[] results = this.Invoke("SOGetCameraModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetCameraStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetCameraStatusList() {
            object[] results = this.Invoke("SOGetCameraStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetDetectionUnitModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetDetectionUnitModelList() {
            object[] results = this.Invoke("SOGetDetectionUnitModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetDetectionUnitStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetDetectionUnitStatusList() {
            object[] results = this.Invoke("SOGetDetectionUnitStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetEnvironmentSensorAlarmCodeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetEnvironmentSensorAlarmCodeList() {
            object[] results = this.Invoke("SOGetEnvironmentSensorAlarmCodeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetEnvironmentSensorAlarmTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetEnvironmentSensorAlarmTypeList() {
            object[] results = this.Invoke("SOGetEnvironmentSensorAlarmTypeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetEnvironmentSensorModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetEnvironmentSensorModelList() {
            object[] results = this.Invoke("SOGetEnvironmentSensorModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetEvironmentSensorStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetEvironmentSensorStatusList() {
            object[] results = this.Invoke("SOGetEvironmentSensorStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetLprAlarmCodeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetLprAlarmCodeList() {
            object[] results = this.Invoke("SOGetLprAlarmCodeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetLprAlarmTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetLprAlarmTypeList() {
            object[] results = this.Invoke("SOGetLprAlarmTypeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetLprModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetLprModelList() {
            object[] results = this.Invoke("SOGetLprModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetLprStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetLprStatusList() {
            object[] results = this.Invoke("SOGetLprStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetParkingAlarmCodeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetParkingAlarmCodeList() {
            object[] results = this.Invoke("SOGetParkingAlarmCodeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetParkingAlarmTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetParkingAlarmTypeList() {
            object[] results = this.Invoke("SOGetParkingAlarmTypeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetParkingHouseModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetParkingHouseModelList() {
            object[] results = this.Invoke("SOGetParkingHouseModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetParkingHouseStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetParkingHouseStatusList() {
            object[] results = this.Invoke("SOGetParkingHouseStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetParkingSignModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetParkingSignModelList() {
            object[] results = this.Invoke("SOGetParkingSignModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetParkingSignStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetParkingSignStatusList() {
            object[] results = this.Invoke("SOGetParkingSignStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetRoadsideUnitModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetRoadsideUnitModelList() {
            object[] results = this.Invoke("SOGetRoadsideUnitModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetServiceStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetServiceStatusList() {
            object[] results = this.Invoke("SOGetServiceStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVbidModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVbidModelList() {
            object[] results = this.Invoke("SOGetVbidModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVbidStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVbidStatusList() {
            object[] results = this.Invoke("SOGetVbidStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVehicleAlarmCodeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVehicleAlarmCodeList() {
            object[] results = this.Invoke("SOGetVehicleAlarmCodeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVehicleAlarmTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVehicleAlarmTypeList() {
            object[] results = this.Invoke("SOGetVehicleAlarmTypeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVehicleModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVehicleModelList() {
            object[] results = this.Invoke("SOGetVehicleModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVehicleStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVehicleStatusList() {
            object[] results = this.Invoke("SOGetVehicleStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVideoAlarmCodeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVideoAlarmCodeList() {
            object[] results = this.Invoke("SOGetVideoAlarmCodeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVideoAlarmTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVideoAlarmTypeList() {
            object[] results = this.Invoke("SOGetVideoAlarmTypeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVmsAlarmCodeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVmsAlarmCodeList() {
            object[] results = this.Invoke("SOGetVmsAlarmCodeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVmsAlarmTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVmsAlarmTypeList() {
            object[] results = this.Invoke("SOGetVmsAlarmTypeList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVmsModelList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVmsModelList() {
            object[] results = this.Invoke("SOGetVmsModelList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVmsStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVmsStatusList() {
            object[] results = this.Invoke("SOGetVmsStatusList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Search", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Search(int ControllerID, string xmlSearchString) {
            object[] results = this.Invoke("Search", new object[] {
                        ControllerID,
                        xmlSearchString});
            return ((System.Data.DataTable)(results[0]));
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

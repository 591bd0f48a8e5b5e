namespace WebDesktopApp.WS_Topology {
    
    
    public partial class WS_Topology2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteArcIdFromUITab", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteArcIdFromUITab(int objectId, string objectType) {
            object[] results = this.Invoke("DeleteArcIdFromUITab", new object[] {
                        objectId,
                        objectType});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteSchedulerTask", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSchedulerTask(int ScheduleID) {
            object[] results = this.Invoke("DeleteSchedulerTask", new object[] {
                        ScheduleID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GenerateDefaultLampsForController", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GenerateDefaultLampsForController(int controllerId) {
            object[] results = this.Invoke("GenerateDefaultLampsForController", new object[] {
                        controllerId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetArcIdFromUITab", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetArcIdFromUITab(int objectId, string objectType) {
            object[] results = this.Invoke("GetArcIdFromUITab", new object[] {
                        objectId,
                        objectType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAreaDescription", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAreaDescription(int AreaID) {
            object[] results = this.Invoke("GetAreaDescription", new object[] {
                        AreaID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAreaExtension", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetAreaExtension(int AreaID, out double coordX, out double coordY, out double zoomScale) {
            object[] results = this.Invoke("GetAreaExtension", new object[] {
                        AreaID});
            coordX = ((double)(results[1]));
            coordY = ((double)(results[2]));
            zoomScale = ((double)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAreas", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAreas() {
            object[] results = this.Invoke("GetAreas", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetColorScales", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetColorScales() {
            object[] results = this.Invoke("GetColorScales", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerDescription", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetControllerDescription(int ControllerID, out string strCode, out string strDescription, out string strTypeDescription) {
            object[] results = this.Invoke("GetControllerDescription", new object[] {
                        ControllerID});
            strCode = ((string)(results[1]));
            strDescription = ((string)(results[2]));
            strTypeDescription = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerFromIntersection", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetControllerFromIntersection(int intersectionId) {
            object[] results = this.Invoke("GetControllerFromIntersection", new object[] {
                        intersectionId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerFromLamp", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetControllerFromLamp(int lampId) {
            object[] results = this.Invoke("GetControllerFromLamp", new object[] {
                        lampId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerIntersectionDescription", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetControllerIntersectionDescription(int controllerId) {
            object[] results = this.Invoke("GetControllerIntersectionDescription", new object[] {
                        controllerId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerObjectList2", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_TopologySet GetControllerObjectList2(int ControllerID) {
            object[] results = this.Invoke("GetControllerObjectList2", new object[] {
                        ControllerID});
            return ((WS_TopologySet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllersFromIntersectionRoadsideUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetControllersFromIntersectionRoadsideUnit(int intersectionID) {
            object[] results = this.Invoke("GetControllersFromIntersectionRoadsideUnit", new object[] {
                        intersectionID});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllersFromRoadsideUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetControllersFromRoadsideUnit(int RoadsideUnitID) {
            object[] results = this.Invoke("GetControllersFromRoadsideUnit", new object[] {
                        RoadsideUnitID});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIntersectionBounds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetIntersectionBounds(string sIntersectionId) {
            object[] results = this.Invoke("GetIntersectionBounds", new object[] {
                        sIntersectionId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIntersectionsFromController", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetIntersectionsFromController(int ControllerID) {
            object[] results = this.Invoke("GetIntersectionsFromController", new object[] {
                        ControllerID});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetLabelVisibility", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLabelVisibility(int objectId, string Type) {
            object[] results = this.Invoke("GetLabelVisibility", new object[] {
                        objectId,
                        Type});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetLampDescription", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLampDescription(int LampID, out string TlcCode, out int groupProgressId, out string groupMaintCode, out string lampMaintCode) {
            object[] results = this.Invoke("GetLampDescription", new object[] {
                        LampID});
            TlcCode = ((string)(results[1]));
            groupProgressId = ((int)(results[2]));
            groupMaintCode = ((string)(results[3]));
            lampMaintCode = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetNewIntersectionList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetNewIntersectionList() {
            object[] results = this.Invoke("GetNewIntersectionList", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetRoadsideUnitDescription", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetRoadsideUnitDescription(int RsuID, out string strCode, out string strTypeDescription) {
            object[] results = this.Invoke("GetRoadsideUnitDescription", new object[] {
                        RsuID});
            strCode = ((string)(results[1]));
            strTypeDescription = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetRoadsideUnitFromController", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRoadsideUnitFromController(int controllerId) {
            object[] results = this.Invoke("GetRoadsideUnitFromController", new object[] {
                        controllerId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetSampleConfigurationsDisabled", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSampleConfigurationsDisabled(string measurementType) {
            object[] results = this.Invoke("GetSampleConfigurationsDisabled", new object[] {
                        measurementType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetSignalGroupDescription", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetSignalGroupDescription(int GroupID, out int controllerId, out string strTlcCode, out int progressId, out string maintenanceCode, out string strDescription) {
            object[] results = this.Invoke("GetSignalGroupDescription", new object[] {
                        GroupID});
            controllerId = ((int)(results[1]));
            strTlcCode = ((string)(results[2]));
            progressId = ((int)(results[3]));
            maintenanceCode = ((string)(results[4]));
            strDescription = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetTileInformationForIntersection", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTileInformationForIntersection(string sIntersectionId) {
            object[] results = this.Invoke("GetTileInformationForIntersection", new object[] {
                        sIntersectionId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetUISymbols", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetUISymbols(string SymbolType) {
            object[] results = this.Invoke("GetUISymbols", new object[] {
                        SymbolType});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Layers_GetColorStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Layers_GetColorStatus() {
            object[] results = this.Invoke("Layers_GetColorStatus", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RemoveIntersectionsFromMap", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveIntersectionsFromMap(int[] intersectionsIds) {
            this.Invoke("RemoveIntersectionsFromMap", new object[] {
                        intersectionsIds});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RemoveMapObjectFromMap", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveMapObjectFromMap(int objectId, string objectType) {
            this.Invoke("RemoveMapObjectFromMap", new object[] {
                        objectId,
                        objectType});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetAreas", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetAreas(int userID, string areaType) {
            object[] results = this.Invoke("SOGetAreas", new object[] {
                        userID,
                        areaType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveAreaExtension", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveAreaExtension(int AreaID, double coordX, double coordY, double zoomScale) {
            object[] results = this.Invoke("SaveAreaExtension", new object[] {
                        AreaID,
                        coordX,
                        coordY,
                        zoomScale});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetUIIntersectionObject", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetUIIntersectionObject(int IntersectionID, int ObjectID, string Type, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible) {
            object[] results = this.Invoke("SetUIIntersectionObject", new object[] {
                        IntersectionID,
                        ObjectID,
                        Type,
                        X,
                        Y,
                        Width,
                        Height,
                        Angle,
                        SymbolID,
                        labelX,
                        labelY,
                        labelVisible});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateIntersectionBackgroundProperties", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIntersectionBackgroundProperties(int intersectionId, string background, double left, double top, double width, double height, string color) {
            object[] results = this.Invoke("UpdateIntersectionBackgroundProperties", new object[] {
                        intersectionId,
                        background,
                        left,
                        top,
                        width,
                        height,
                        color});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateIntersectionTimestamps", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIntersectionTimestamps(string sIntersectionId) {
            object[] results = this.Invoke("UpdateIntersectionTimestamps", new object[] {
                        sIntersectionId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateLampGroup", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateLampGroup(int LampId, int SignalGroupId) {
            object[] results = this.Invoke("UpdateLampGroup", new object[] {
                        LampId,
                        SignalGroupId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateMapIntersectionPosition", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMapIntersectionPosition(int iIntersectionId, double dX, double dY) {
            object[] results = this.Invoke("UpdateMapIntersectionPosition", new object[] {
                        iIntersectionId,
                        dX,
                        dY});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateMapObjectPosition", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMapObjectPosition(int objectId, double dX, double dY, int labelOffsetX, int labelOffsetY, bool labelVisible, string labelColor, string objectType, int arcId) {
            object[] results = this.Invoke("UpdateMapObjectPosition", new object[] {
                        objectId,
                        dX,
                        dY,
                        labelOffsetX,
                        labelOffsetY,
                        labelVisible,
                        labelColor,
                        objectType,
                        arcId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetDetectionUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetDetectionUnits(int userId, int areaId) {
            object[] results = this.Invoke("WGetDetectionUnits", new object[] {
                        userId,
                        areaId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetDetectors", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetDetectors(int controllerId) {
            object[] results = this.Invoke("WGetDetectors", new object[] {
                        controllerId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetDetectorsPerControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetDetectorsPerControllers(string controllerIDs) {
            object[] results = this.Invoke("WGetDetectorsPerControllers", new object[] {
                        controllerIDs});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetDetectorsPerDetectionUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetDetectorsPerDetectionUnits(string detectionUnitIDs) {
            object[] results = this.Invoke("WGetDetectorsPerDetectionUnits", new object[] {
                        detectionUnitIDs});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetMeasurementStationsPerControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetMeasurementStationsPerControllers(string controllerIds) {
            object[] results = this.Invoke("WGetMeasurementStationsPerControllers", new object[] {
                        controllerIds});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetMeasurementStationsPerDetectionUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetMeasurementStationsPerDetectionUnits(string detectionUnitIDs) {
            object[] results = this.Invoke("WGetMeasurementStationsPerDetectionUnits", new object[] {
                        detectionUnitIDs});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetMovementsPerControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetMovementsPerControllers(string controllerIds) {
            object[] results = this.Invoke("WGetMovementsPerControllers", new object[] {
                        controllerIds});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetRoutes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetRoutes(int userId, int areaId) {
            object[] results = this.Invoke("WGetRoutes", new object[] {
                        userId,
                        areaId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetSectors", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetSectors(int routeId) {
            object[] results = this.Invoke("WGetSectors", new object[] {
                        routeId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetSignalGroups", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetSignalGroups(int controllerId) {
            object[] results = this.Invoke("WGetSignalGroups", new object[] {
                        controllerId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetSignalGroupsPerControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetSignalGroupsPerControllers(string controllerIDs) {
            object[] results = this.Invoke("WGetSignalGroupsPerControllers", new object[] {
                        controllerIDs});
            return ((System.Data.DataTable)(results[0]));
        }
        
        private void OnGetAssetInfoByGuidOperationCompleted(object arg) {
            if ((this.GetAssetInfoByGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetInfoByGuidCompleted(this, new GetAssetInfoByGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRoadsideUnitPlanListAsync(int roadsideUnitId, bool bReturnNotDescribed, object userState) {
            if ((this.GetRoadsideUnitPlanListOperationCompleted == null)) {
                this.GetRoadsideUnitPlanListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoadsideUnitPlanListOperationCompleted);
            }
            this.InvokeAsync("GetRoadsideUnitPlanList", new object[] {
                        roadsideUnitId,
                        bReturnNotDescribed}, this.GetRoadsideUnitPlanListOperationCompleted, userState);
        }
        
        private void OnGetRoadsideUnitPlanListOperationCompleted(object arg) {
            if ((this.GetRoadsideUnitPlanListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRoadsideUnitPlanListCompleted(this, new GetRoadsideUnitPlanListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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

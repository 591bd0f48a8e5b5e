namespace WebDesktopApp.WS_Corridor {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_CorridorSoap", Namespace="http://omnia.elvovia.it/")]
    public partial class WS_Corridor : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RemoveUnusedArcsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCollapsedArcOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAllPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback FixPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAllPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback CleanDistinctArcsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdateDistinctArcOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColorForArcForMeasureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssociationGUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCollapsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTurnPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTurnCommonArcsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCollapsedCommonOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDistinctArcsForViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCollapsedArcsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcsInDistinctArcOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTablesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTableNegativeOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathMinScaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathMaxScaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPathScaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProgressIDForObjectsByCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetArcTurnPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetArcCollapsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChildPathsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectExistsForCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveObjFromMapOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorridorsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSectionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorridorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectsForSectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteObjectParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorridorDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorridorSectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSectionDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcIDForEventConfiguratorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcGUIDForAssociationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNewObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNewObjectParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback createCorridorConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcsConfigurationForCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteArcsConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateArcConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetObjectsPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePathOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCorridorLengthOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditSectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerObjectDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraObjectDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVMSObjectDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvSensorObjectDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDefaultSensorValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsForUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfiguredObjectsForCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParameterValueForObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateParameterForObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateParameterForObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLPRObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathObjectsWithArcsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVMSObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvSensorObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorForDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraObjectsInCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLPRObjectsInCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorObjectsInCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVMSObjectsInCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitObjectsInCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerObjectsInCorridorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerFeatureDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetALPRFeatureDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorDetailsFromDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorDetailsFromIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVMSDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVMSMessageSignOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSensorValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCameraSnapshotHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFeatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVMSMessageSigntHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventsOperationCompleted;

        private System.Threading.SendOrPostCallback LoadDistinctArcsOperationCompleted;

        private System.Threading.SendOrPostCallback LoadArcsOperationCompleted;

        private System.Threading.SendOrPostCallback GetArcDistinctAttributesOperationCompleted;

        private System.Threading.SendOrPostCallback GetArcsListFromPathOperationCompleted;

        private System.Threading.SendOrPostCallback GetArcStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetStatusColorsOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public WS_Corridor() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Corridor_WS_Corridor;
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
        
        public event RemoveUnusedArcsCompletedEventHandler RemoveUnusedArcsCompleted;
        
        public event UpdateCollapsedArcCompletedEventHandler UpdateCollapsedArcCompleted;
        
        public event SaveAllPathCompletedEventHandler SaveAllPathCompleted;
        
        public event FixPathCompletedEventHandler FixPathCompleted;
        
        public event CreateAllPathCompletedEventHandler CreateAllPathCompleted;
        
        public event CleanDistinctArcsCompletedEventHandler CleanDistinctArcsCompleted;
        
        public event InsertUpdateDistinctArcCompletedEventHandler InsertUpdateDistinctArcCompleted;
        
        public event GetColorForArcForMeasureCompletedEventHandler GetColorForArcForMeasureCompleted;
        
        public event GetAssociationGUIDCompletedEventHandler GetAssociationGUIDCompleted;
        
        public event SetCollapsedCompletedEventHandler SetCollapsedCompleted;
        
        public event SetTurnPointCompletedEventHandler SetTurnPointCompleted;
        
        public event SetTurnCommonArcsCompletedEventHandler SetTurnCommonArcsCompleted;
        
        public event SetCollapsedCommonCompletedEventHandler SetCollapsedCommonCompleted;
        
        public event GetDistinctArcsForViewCompletedEventHandler GetDistinctArcsForViewCompleted;
        
        public event GetCollapsedArcsCompletedEventHandler GetCollapsedArcsCompleted;
        
        public event GetArcsInDistinctArcCompletedEventHandler GetArcsInDistinctArcCompleted;
        
        public event GetTablesListCompletedEventHandler GetTablesListCompleted;
        
        public event GetTableNegativeOffsetCompletedEventHandler GetTableNegativeOffsetCompleted;
        
        public event GetPathMinScaleCompletedEventHandler GetPathMinScaleCompleted;
        
        public event GetPathMaxScaleCompletedEventHandler GetPathMaxScaleCompleted;
        
        public event SetPathScaleCompletedEventHandler SetPathScaleCompleted;
        
        public event SetProgressIDForObjectsByCorridorCompletedEventHandler SetProgressIDForObjectsByCorridorCompleted;
        
        public event SetArcTurnPointCompletedEventHandler SetArcTurnPointCompleted;
        
        public event SetArcCollapsedCompletedEventHandler SetArcCollapsedCompleted;
        
        public event GetChildPathsCompletedEventHandler GetChildPathsCompleted;
        
        public event GetObjectExistsForCorridorCompletedEventHandler GetObjectExistsForCorridorCompleted;
        
        public event RemoveObjFromMapCompletedEventHandler RemoveObjFromMapCompleted;
        
        public event GetCorridorsCountCompletedEventHandler GetCorridorsCountCompleted;
        
        public event GetSectionsCompletedEventHandler GetSectionsCompleted;
        
        public event GetCorridorsCompletedEventHandler GetCorridorsCompleted;
        
        public event GetObjectsForSectionCompletedEventHandler GetObjectsForSectionCompleted;
        
        public event DeleteCorridorCompletedEventHandler DeleteCorridorCompleted;
        
        public event DeleteSectionCompletedEventHandler DeleteSectionCompleted;
        
        public event DeleteObjectCompletedEventHandler DeleteObjectCompleted;
        
        public event DeleteObjectParametersCompletedEventHandler DeleteObjectParametersCompleted;
        
        public event GetCorridorDetailsCompletedEventHandler GetCorridorDetailsCompleted;
        
        public event GetCorridorSectionCompletedEventHandler GetCorridorSectionCompleted;
        
        public event GetSectionDetailsCompletedEventHandler GetSectionDetailsCompleted;
        
        public event GetArcIDForEventConfiguratorCompletedEventHandler GetArcIDForEventConfiguratorCompleted;
        
        public event GetPathValuesCompletedEventHandler GetPathValuesCompleted;
        
        public event GetArcGUIDForAssociationCompletedEventHandler GetArcGUIDForAssociationCompleted;
        
        public event CreateNewObjectCompletedEventHandler CreateNewObjectCompleted;
        
        public event CreateNewObjectParameterCompletedEventHandler CreateNewObjectParameterCompleted;
        
        public event createCorridorConfigurationCompletedEventHandler createCorridorConfigurationCompleted;
        
        public event GetArcsConfigurationForCorridorCompletedEventHandler GetArcsConfigurationForCorridorCompleted;
        
        public event DeleteArcsConfigurationCompletedEventHandler DeleteArcsConfigurationCompleted;
        
        public event UpdateArcConfigCompletedEventHandler UpdateArcConfigCompleted;
        
        public event ResetObjectsPositionCompletedEventHandler ResetObjectsPositionCompleted;
        
        public event UpdatePathCompletedEventHandler UpdatePathCompleted;
        
        public event updateCorridorLengthCompletedEventHandler updateCorridorLengthCompleted;
        
        public event CreateCorridorCompletedEventHandler CreateCorridorCompleted;
        
        public event CreateSectionCompletedEventHandler CreateSectionCompleted;
        
        public event UpdateSectionCompletedEventHandler UpdateSectionCompleted;
        
        public event EditCorridorCompletedEventHandler EditCorridorCompleted;
        
        public event EditSectionCompletedEventHandler EditSectionCompleted;
        
        public event GetControllerObjectDetailsCompletedEventHandler GetControllerObjectDetailsCompleted;
        
        public event GetCameraObjectDetailsCompletedEventHandler GetCameraObjectDetailsCompleted;
        
        public event GetVMSObjectDetailsCompletedEventHandler GetVMSObjectDetailsCompleted;
        
        public event GetEnvSensorObjectDetailsCompletedEventHandler GetEnvSensorObjectDetailsCompleted;
        
        public event GetDefaultSensorValuesCompletedEventHandler GetDefaultSensorValuesCompleted;
        
        public event GetDetectorsForUnitCompletedEventHandler GetDetectorsForUnitCompleted;
        
        public event GetConfiguredObjectsForCorridorCompletedEventHandler GetConfiguredObjectsForCorridorCompleted;
        
        public event GetParameterValueForObjectCompletedEventHandler GetParameterValueForObjectCompleted;
        
        public event CreateParameterForObjectCompletedEventHandler CreateParameterForObjectCompleted;
        
        public event UpdateParameterForObjectCompletedEventHandler UpdateParameterForObjectCompleted;
        
        public event UpdateObjectCompletedEventHandler UpdateObjectCompleted;
        
        public event GetControllerObjectsCompletedEventHandler GetControllerObjectsCompleted;
        
        public event GetCameraObjectsCompletedEventHandler GetCameraObjectsCompleted;
        
        public event GetLPRObjectsCompletedEventHandler GetLPRObjectsCompleted;
        
        public event GetDetectionUnitObjectsCompletedEventHandler GetDetectionUnitObjectsCompleted;
        
        public event GetPathObjectsCompletedEventHandler GetPathObjectsCompleted;
        
        public event GetPathObjectsWithArcsCompletedEventHandler GetPathObjectsWithArcsCompleted;
        
        public event GetPathNameCompletedEventHandler GetPathNameCompleted;
        
        public event GetVMSObjectsCompletedEventHandler GetVMSObjectsCompleted;
        
        public event GetEnvSensorObjectsCompletedEventHandler GetEnvSensorObjectsCompleted;
        
        public event GetDetectorForDetectionUnitCompletedEventHandler GetDetectorForDetectionUnitCompleted;
        
        public event GetCameraObjectsInCorridorCompletedEventHandler GetCameraObjectsInCorridorCompleted;
        
        public event GetLPRObjectsInCorridorCompletedEventHandler GetLPRObjectsInCorridorCompleted;
        
        public event GetEnvironmentSensorObjectsInCorridorCompletedEventHandler GetEnvironmentSensorObjectsInCorridorCompleted;
        
        public event GetVMSObjectsInCorridorCompletedEventHandler GetVMSObjectsInCorridorCompleted;
        
        public event GetDetectionUnitObjectsInCorridorCompletedEventHandler GetDetectionUnitObjectsInCorridorCompleted;
        
        public event GetControllerObjectsInCorridorCompletedEventHandler GetControllerObjectsInCorridorCompleted;
        
        public event GetControllerFeatureDetailsCompletedEventHandler GetControllerFeatureDetailsCompleted;
        
        public event GetALPRFeatureDetailsCompletedEventHandler GetALPRFeatureDetailsCompleted;
        
        public event GetDetectionUnitDetailsCompletedEventHandler GetDetectionUnitDetailsCompleted;
        
        public event GetDetectorDetailsFromDescriptionCompletedEventHandler GetDetectorDetailsFromDescriptionCompleted;
        
        public event GetDetectorDetailsFromIDCompletedEventHandler GetDetectorDetailsFromIDCompleted;
        
        public event GetEnvironmentSensorDetailsCompletedEventHandler GetEnvironmentSensorDetailsCompleted;
        
        public event GetCameraDetailsCompletedEventHandler GetCameraDetailsCompleted;
        
        public event GetVMSDetailsCompletedEventHandler GetVMSDetailsCompleted;
        
        public event GetCameraSnapshotCompletedEventHandler GetCameraSnapshotCompleted;
        
        public event GetVMSMessageSignCompletedEventHandler GetVMSMessageSignCompleted;
        
        public event GetSensorValueCompletedEventHandler GetSensorValueCompleted;
        
        public event getCameraSnapshotHistoryCompletedEventHandler getCameraSnapshotHistoryCompleted;
        
        public event UpdateFeatureCompletedEventHandler UpdateFeatureCompleted;
        
        public event ResetPathCompletedEventHandler ResetPathCompleted;
        
        public event getVMSMessageSigntHistoryCompletedEventHandler getVMSMessageSigntHistoryCompleted;
        
        public event GetEventsCompletedEventHandler GetEventsCompleted;

        public event LoadDistinctArcsCompletedEventHandler LoadDistinctArcsCompleted;

        public event LoadArcsCompletedEventHandler LoadArcsCompleted;

        public event GetArcDistinctAttributesCompletedEventHandler GetArcDistinctAttributesCompleted;

        public event GetArcsListFromPathCompletedEventHandler GetArcsListFromPathCompleted;

        public event GetArcStatusCompletedEventHandler GetArcStatusCompleted;

        public event GetStatusColorsCompletedEventHandler GetStatusColorsCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RemoveUnusedArcs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable RemoveUnusedArcs(string[] ArcsID, int CorridorID) {
            object[] results = this.Invoke("RemoveUnusedArcs", new object[] {
                        ArcsID,
                        CorridorID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void RemoveUnusedArcsAsync(string[] ArcsID, int CorridorID) {
            this.RemoveUnusedArcsAsync(ArcsID, CorridorID, null);
        }
        
        public void RemoveUnusedArcsAsync(string[] ArcsID, int CorridorID, object userState) {
            if ((this.RemoveUnusedArcsOperationCompleted == null)) {
                this.RemoveUnusedArcsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveUnusedArcsOperationCompleted);
            }
            this.InvokeAsync("RemoveUnusedArcs", new object[] {
                        ArcsID,
                        CorridorID}, this.RemoveUnusedArcsOperationCompleted, userState);
        }
        
        private void OnRemoveUnusedArcsOperationCompleted(object arg) {
            if ((this.RemoveUnusedArcsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveUnusedArcsCompleted(this, new RemoveUnusedArcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateCollapsedArc", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCollapsedArc(string ArcID, int corridorObjectID, int corridorID, bool Collapsed, float xStart, float yStart, float xEnd, float yEnd, bool TurnPoint) {
            object[] results = this.Invoke("UpdateCollapsedArc", new object[] {
                        ArcID,
                        corridorObjectID,
                        corridorID,
                        Collapsed,
                        xStart,
                        yStart,
                        xEnd,
                        yEnd,
                        TurnPoint});
            return ((bool)(results[0]));
        }
        
        public void UpdateCollapsedArcAsync(string ArcID, int corridorObjectID, int corridorID, bool Collapsed, float xStart, float yStart, float xEnd, float yEnd, bool TurnPoint) {
            this.UpdateCollapsedArcAsync(ArcID, corridorObjectID, corridorID, Collapsed, xStart, yStart, xEnd, yEnd, TurnPoint, null);
        }
        
        public void UpdateCollapsedArcAsync(string ArcID, int corridorObjectID, int corridorID, bool Collapsed, float xStart, float yStart, float xEnd, float yEnd, bool TurnPoint, object userState) {
            if ((this.UpdateCollapsedArcOperationCompleted == null)) {
                this.UpdateCollapsedArcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCollapsedArcOperationCompleted);
            }
            this.InvokeAsync("UpdateCollapsedArc", new object[] {
                        ArcID,
                        corridorObjectID,
                        corridorID,
                        Collapsed,
                        xStart,
                        yStart,
                        xEnd,
                        yEnd,
                        TurnPoint}, this.UpdateCollapsedArcOperationCompleted, userState);
        }
        
        private void OnUpdateCollapsedArcOperationCompleted(object arg) {
            if ((this.UpdateCollapsedArcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCollapsedArcCompleted(this, new UpdateCollapsedArcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveAllPath", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveAllPath(int corridorID) {
            object[] results = this.Invoke("SaveAllPath", new object[] {
                        corridorID});
            return ((bool)(results[0]));
        }
        
        public void SaveAllPathAsync(int corridorID) {
            this.SaveAllPathAsync(corridorID, null);
        }
        
        public void SaveAllPathAsync(int corridorID, object userState) {
            if ((this.SaveAllPathOperationCompleted == null)) {
                this.SaveAllPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAllPathOperationCompleted);
            }
            this.InvokeAsync("SaveAllPath", new object[] {
                        corridorID}, this.SaveAllPathOperationCompleted, userState);
        }
        
        private void OnSaveAllPathOperationCompleted(object arg) {
            if ((this.SaveAllPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAllPathCompleted(this, new SaveAllPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/FixPath", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FixPath(int corridorID) {
            object[] results = this.Invoke("FixPath", new object[] {
                        corridorID});
            return ((bool)(results[0]));
        }
        
        public void FixPathAsync(int corridorID) {
            this.FixPathAsync(corridorID, null);
        }
        
        public void FixPathAsync(int corridorID, object userState) {
            if ((this.FixPathOperationCompleted == null)) {
                this.FixPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFixPathOperationCompleted);
            }
            this.InvokeAsync("FixPath", new object[] {
                        corridorID}, this.FixPathOperationCompleted, userState);
        }
        
        private void OnFixPathOperationCompleted(object arg) {
            if ((this.FixPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FixPathCompleted(this, new FixPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CreateAllPath", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateAllPath(int corridorID) {
            object[] results = this.Invoke("CreateAllPath", new object[] {
                        corridorID});
            return ((bool)(results[0]));
        }
        
        public void CreateAllPathAsync(int corridorID) {
            this.CreateAllPathAsync(corridorID, null);
        }
        
        public void CreateAllPathAsync(int corridorID, object userState) {
            if ((this.CreateAllPathOperationCompleted == null)) {
                this.CreateAllPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAllPathOperationCompleted);
            }
            this.InvokeAsync("CreateAllPath", new object[] {
                        corridorID}, this.CreateAllPathOperationCompleted, userState);
        }
        
        private void OnCreateAllPathOperationCompleted(object arg) {
            if ((this.CreateAllPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAllPathCompleted(this, new CreateAllPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CleanDistinctArcs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CleanDistinctArcs(int CorridorID) {
            object[] results = this.Invoke("CleanDistinctArcs", new object[] {
                        CorridorID});
            return ((bool)(results[0]));
        }
        
        public void CleanDistinctArcsAsync(int CorridorID) {
            this.CleanDistinctArcsAsync(CorridorID, null);
        }
        
        public void CleanDistinctArcsAsync(int CorridorID, object userState) {
            if ((this.CleanDistinctArcsOperationCompleted == null)) {
                this.CleanDistinctArcsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanDistinctArcsOperationCompleted);
            }
            this.InvokeAsync("CleanDistinctArcs", new object[] {
                        CorridorID}, this.CleanDistinctArcsOperationCompleted, userState);
        }
        
        private void OnCleanDistinctArcsOperationCompleted(object arg) {
            if ((this.CleanDistinctArcsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanDistinctArcsCompleted(this, new CleanDistinctArcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertUpdateDistinctArc", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertUpdateDistinctArc(string ArcID, int ProgressID, string StreetName, float Length, int PositiveLanes, int CorridorID, int CorridorObjectID, bool Collapsed, bool TurnPoint) {
            object[] results = this.Invoke("InsertUpdateDistinctArc", new object[] {
                        ArcID,
                        ProgressID,
                        StreetName,
                        Length,
                        PositiveLanes,
                        CorridorID,
                        CorridorObjectID,
                        Collapsed,
                        TurnPoint});
            return ((bool)(results[0]));
        }
        
        public void InsertUpdateDistinctArcAsync(string ArcID, int ProgressID, string StreetName, float Length, int PositiveLanes, int CorridorID, int CorridorObjectID, bool Collapsed, bool TurnPoint) {
            this.InsertUpdateDistinctArcAsync(ArcID, ProgressID, StreetName, Length, PositiveLanes, CorridorID, CorridorObjectID, Collapsed, TurnPoint, null);
        }
        
        public void InsertUpdateDistinctArcAsync(string ArcID, int ProgressID, string StreetName, float Length, int PositiveLanes, int CorridorID, int CorridorObjectID, bool Collapsed, bool TurnPoint, object userState) {
            if ((this.InsertUpdateDistinctArcOperationCompleted == null)) {
                this.InsertUpdateDistinctArcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUpdateDistinctArcOperationCompleted);
            }
            this.InvokeAsync("InsertUpdateDistinctArc", new object[] {
                        ArcID,
                        ProgressID,
                        StreetName,
                        Length,
                        PositiveLanes,
                        CorridorID,
                        CorridorObjectID,
                        Collapsed,
                        TurnPoint}, this.InsertUpdateDistinctArcOperationCompleted, userState);
        }
    }
}

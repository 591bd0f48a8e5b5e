// The typed DataSet of the OmniaTrafficData db entity model: the tables the model's stored procedures,
// tables and views fill (merged in by the web services).
namespace JalneTia {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("OMNIA_workDataSet")]
    public partial class OMNIA_workDataSet : global::System.Data.DataSet {
        
        private GetCongestionsDataTable tableGetCongestions;
        
        private GetControllerInformationDataTable tableGetControllerInformation;
        
        private GetControllerStageTrafficDataDataTable tableGetControllerStageTrafficData;
        
        private GetControllerStageTrafficDataProfileDataTable tableGetControllerStageTrafficDataProfile;
        
        private GetDetectorInformationDataTable tableGetDetectorInformation;
        
        private GetDetectorTrafficDataDataTable tableGetDetectorTrafficData;
        
        private GetDetectorTrafficDataProfileDataTable tableGetDetectorTrafficDataProfile;
        
        private GetGroupSessionsDataTable tableGetGroupSessions;
        
        private GetMeasurementStationsInformationDataTable tableGetMeasurementStationsInformation;
        
        private GetMovementTrafficDataDataTable tableGetMovementTrafficData;
        
        private GetMovementTrafficDataProfileDataTable tableGetMovementTrafficDataProfile;
        
        private GetStationTrafficDataDataTable tableGetStationTrafficData;
        
        private GetStationTrafficDataProfileDataTable tableGetStationTrafficDataProfile;
        
        private GetTrafficDataDayTypesDataTable tableGetTrafficDataDayTypes;
        
        private GetTurnTrafficDataDataTable tableGetTurnTrafficData;
        
        private TM_DetectorParametersDataTable tableTM_DetectorParameters;
        
        private TM_StationParametersDataTable tableTM_StationParameters;
        
        private VTM_StationMeasuresDataTable tableVTM_StationMeasures;
        
        public OMNIA_workDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetCongestionsDataTable GetCongestions {
            get {
                return this.tableGetCongestions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetControllerInformationDataTable GetControllerInformation {
            get {
                return this.tableGetControllerInformation;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetControllerStageTrafficDataDataTable GetControllerStageTrafficData {
            get {
                return this.tableGetControllerStageTrafficData;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetControllerStageTrafficDataProfileDataTable GetControllerStageTrafficDataProfile {
            get {
                return this.tableGetControllerStageTrafficDataProfile;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetDetectorInformationDataTable GetDetectorInformation {
            get {
                return this.tableGetDetectorInformation;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetDetectorTrafficDataDataTable GetDetectorTrafficData {
            get {
                return this.tableGetDetectorTrafficData;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetDetectorTrafficDataProfileDataTable GetDetectorTrafficDataProfile {
            get {
                return this.tableGetDetectorTrafficDataProfile;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetGroupSessionsDataTable GetGroupSessions {
            get {
                return this.tableGetGroupSessions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetMeasurementStationsInformationDataTable GetMeasurementStationsInformation {
            get {
                return this.tableGetMeasurementStationsInformation;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetMovementTrafficDataDataTable GetMovementTrafficData {
            get {
                return this.tableGetMovementTrafficData;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetMovementTrafficDataProfileDataTable GetMovementTrafficDataProfile {
            get {
                return this.tableGetMovementTrafficDataProfile;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetStationTrafficDataDataTable GetStationTrafficData {
            get {
                return this.tableGetStationTrafficData;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetStationTrafficDataProfileDataTable GetStationTrafficDataProfile {
            get {
                return this.tableGetStationTrafficDataProfile;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetTrafficDataDayTypesDataTable GetTrafficDataDayTypes {
            get {
                return this.tableGetTrafficDataDayTypes;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetTurnTrafficDataDataTable GetTurnTrafficData {
            get {
                return this.tableGetTurnTrafficData;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_DetectorParametersDataTable TM_DetectorParameters {
            get {
                return this.tableTM_DetectorParameters;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_StationParametersDataTable TM_StationParameters {
            get {
                return this.tableTM_StationParameters;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VTM_StationMeasuresDataTable VTM_StationMeasures {
            get {
                return this.tableVTM_StationMeasures;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "OMNIA_workDataSet";
            this.Namespace = "http://tempuri.org/OMNIA_workDataSet.xsd";
            this.tableGetCongestions = new GetCongestionsDataTable();
            base.Tables.Add(this.tableGetCongestions);
            this.tableGetControllerInformation = new GetControllerInformationDataTable();
            base.Tables.Add(this.tableGetControllerInformation);
            this.tableGetControllerStageTrafficData = new GetControllerStageTrafficDataDataTable();
            base.Tables.Add(this.tableGetControllerStageTrafficData);
            this.tableGetControllerStageTrafficDataProfile = new GetControllerStageTrafficDataProfileDataTable();
            base.Tables.Add(this.tableGetControllerStageTrafficDataProfile);
            this.tableGetDetectorInformation = new GetDetectorInformationDataTable();
            base.Tables.Add(this.tableGetDetectorInformation);
            this.tableGetDetectorTrafficData = new GetDetectorTrafficDataDataTable();
            base.Tables.Add(this.tableGetDetectorTrafficData);
            this.tableGetDetectorTrafficDataProfile = new GetDetectorTrafficDataProfileDataTable();
            base.Tables.Add(this.tableGetDetectorTrafficDataProfile);
            this.tableGetGroupSessions = new GetGroupSessionsDataTable();
            base.Tables.Add(this.tableGetGroupSessions);
            this.tableGetMeasurementStationsInformation = new GetMeasurementStationsInformationDataTable();
            base.Tables.Add(this.tableGetMeasurementStationsInformation);
            this.tableGetMovementTrafficData = new GetMovementTrafficDataDataTable();
            base.Tables.Add(this.tableGetMovementTrafficData);
            this.tableGetMovementTrafficDataProfile = new GetMovementTrafficDataProfileDataTable();
            base.Tables.Add(this.tableGetMovementTrafficDataProfile);
            this.tableGetStationTrafficData = new GetStationTrafficDataDataTable();
            base.Tables.Add(this.tableGetStationTrafficData);
            this.tableGetStationTrafficDataProfile = new GetStationTrafficDataProfileDataTable();
            base.Tables.Add(this.tableGetStationTrafficDataProfile);
            this.tableGetTrafficDataDayTypes = new GetTrafficDataDayTypesDataTable();
            base.Tables.Add(this.tableGetTrafficDataDayTypes);
            this.tableGetTurnTrafficData = new GetTurnTrafficDataDataTable();
            base.Tables.Add(this.tableGetTurnTrafficData);
            this.tableTM_DetectorParameters = new TM_DetectorParametersDataTable();
            base.Tables.Add(this.tableTM_DetectorParameters);
            this.tableTM_StationParameters = new TM_StationParametersDataTable();
            base.Tables.Add(this.tableTM_StationParameters);
            this.tableVTM_StationMeasures = new VTM_StationMeasuresDataTable();
            base.Tables.Add(this.tableVTM_StationMeasures);
        }
        
        [global::System.Serializable()]
        public partial class GetCongestionsDataTable : global::System.Data.DataTable {
            
            public GetCongestionsDataTable() {
                this.TableName = "GetCongestions";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetControllerInformationDataTable : global::System.Data.DataTable {
            
            public GetControllerInformationDataTable() {
                this.TableName = "GetControllerInformation";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetControllerStageTrafficDataDataTable : global::System.Data.DataTable {
            
            public GetControllerStageTrafficDataDataTable() {
                this.TableName = "GetControllerStageTrafficData";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetControllerStageTrafficDataProfileDataTable : global::System.Data.DataTable {
            
            public GetControllerStageTrafficDataProfileDataTable() {
                this.TableName = "GetControllerStageTrafficDataProfile";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetDetectorInformationDataTable : global::System.Data.DataTable {
            
            public GetDetectorInformationDataTable() {
                this.TableName = "GetDetectorInformation";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetDetectorTrafficDataDataTable : global::System.Data.DataTable {
            
            public GetDetectorTrafficDataDataTable() {
                this.TableName = "GetDetectorTrafficData";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetDetectorTrafficDataProfileDataTable : global::System.Data.DataTable {
            
            public GetDetectorTrafficDataProfileDataTable() {
                this.TableName = "GetDetectorTrafficDataProfile";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetGroupSessionsDataTable : global::System.Data.DataTable {
            
            public GetGroupSessionsDataTable() {
                this.TableName = "GetGroupSessions";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetMeasurementStationsInformationDataTable : global::System.Data.DataTable {
            
            public GetMeasurementStationsInformationDataTable() {
                this.TableName = "GetMeasurementStationsInformation";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetMovementTrafficDataDataTable : global::System.Data.DataTable {
            
            public GetMovementTrafficDataDataTable() {
                this.TableName = "GetMovementTrafficData";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetMovementTrafficDataProfileDataTable : global::System.Data.DataTable {
            
            public GetMovementTrafficDataProfileDataTable() {
                this.TableName = "GetMovementTrafficDataProfile";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetStationTrafficDataDataTable : global::System.Data.DataTable {
            
            public GetStationTrafficDataDataTable() {
                this.TableName = "GetStationTrafficData";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetStationTrafficDataProfileDataTable : global::System.Data.DataTable {
            
            public GetStationTrafficDataProfileDataTable() {
                this.TableName = "GetStationTrafficDataProfile";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetTrafficDataDayTypesDataTable : global::System.Data.DataTable {
            
            public GetTrafficDataDayTypesDataTable() {
                this.TableName = "GetTrafficDataDayTypes";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetTurnTrafficDataDataTable : global::System.Data.DataTable {
            
            public GetTurnTrafficDataDataTable() {
                this.TableName = "GetTurnTrafficData";
            }
        }
        
        [global::System.Serializable()]
        public partial class TM_DetectorParametersDataTable : global::System.Data.DataTable {
            
            public TM_DetectorParametersDataTable() {
                this.TableName = "TM_DetectorParameters";
                this.InitClass();
            }
            
            private void InitClass() {
                base.Columns.Add(new global::System.Data.DataColumn("DetectorID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TimeResolution", typeof(int), null, global::System.Data.MappingType.Element));
            }
        }
        
        [global::System.Serializable()]
        public partial class TM_StationParametersDataTable : global::System.Data.DataTable {
            
            public TM_StationParametersDataTable() {
                this.TableName = "TM_StationParameters";
                this.InitClass();
            }
            
            private void InitClass() {
                base.Columns.Add(new global::System.Data.DataColumn("MeasurementStationID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TimeResolution", typeof(int), null, global::System.Data.MappingType.Element));
            }
        }
        
        [global::System.Serializable()]
        public partial class VTM_StationMeasuresDataTable : global::System.Data.DataTable {
            
            public VTM_StationMeasuresDataTable() {
                this.TableName = "VTM_StationMeasures";
                this.InitClass();
            }
            
            private void InitClass() {
                base.Columns.Add(new global::System.Data.DataColumn("MeasurementStationID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Vehicle", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Speed", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Occupancy", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Accuracy", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("RoadID", typeof(int), null, global::System.Data.MappingType.Element));
            }
        }
    }
}

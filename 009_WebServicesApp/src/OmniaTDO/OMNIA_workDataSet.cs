// The typed DataSet of the OMNIA_work db entity model: the tables the model's stored procedures,
// tables and views fill (merged in by the web services).
namespace OmniaTDO {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("OMNIA_workDataSet")]
    public partial class OMNIA_workDataSet : global::System.Data.DataSet {
        
        private ControllerStatusListDataTable tableControllerStatusList;
        
        private GetControllerActiveAlarmsDataTable tableGetControllerActiveAlarms;
        
        private GetControllerPlanListDataTable tableGetControllerPlanList;
        
        private GetControllerStatusDataTable tableGetControllerStatus;
        
        private GetCurrentActiveAlarmsDataTable tableGetCurrentActiveAlarms;
        
        private GetCurrentOtherDeviceStatusDataTable tableGetCurrentOtherDeviceStatus;
        
        private GetDetectorStatusDataTable tableGetDetectorStatus;
        
        private GetObjectStatusListDataTable tableGetObjectStatusList;
        
        private GetRoadsideUnitPlanListDataTable tableGetRoadsideUnitPlanList;
        
        private GetRoadsideUnitStatusDataTable tableGetRoadsideUnitStatus;
        
        private GetSchedulerTasksDataTable tableGetSchedulerTasks;
        
        private GetUserJunctionViewSettingsDataTable tableGetUserJunctionViewSettings;
        
        private GetUserMapViewSettingsDataTable tableGetUserMapViewSettings;
        
        private MapGuideGetIntersectionDataTable tableMapGuideGetIntersection;
        
        private MapGuideGetIntersectionListDataTable tableMapGuideGetIntersectionList;
        
        private MapGuideGetMeasurementStationsDataTable tableMapGuideGetMeasurementStations;
        
        private MapGuideGetNewRoadsDataTable tableMapGuideGetNewRoads;
        
        private MapGuideGetRoadVertexDataTable tableMapGuideGetRoadVertex;
        
        private MapGuideGetRoadsDataTable tableMapGuideGetRoads;
        
        private MapGuideGetRoadsideUnitDataTable tableMapGuideGetRoadsideUnit;
        
        private MapGuideGetUserViewsDataTable tableMapGuideGetUserViews;
        
        private RolesDataTable tableRoles;
        
        private SGDGetConfigurationsDataTable tableSGDGetConfigurations;
        
        private SGDGetViewSettingsDataTable tableSGDGetViewSettings;
        
        private TSDGetConfigurationsDataTable tableTSDGetConfigurations;
        
        private TSDGetViewSettingsDataTable tableTSDGetViewSettings;
        
        private UsersDataTable tableUsers;
        
        private VD_DetectorsStatusDataTable tableVD_DetectorsStatus;
        
        private VD_OtherDevicesStatusDataTable tableVD_OtherDevicesStatus;
        
        public OMNIA_workDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ControllerStatusListDataTable ControllerStatusList {
            get {
                return this.tableControllerStatusList;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetControllerActiveAlarmsDataTable GetControllerActiveAlarms {
            get {
                return this.tableGetControllerActiveAlarms;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetControllerPlanListDataTable GetControllerPlanList {
            get {
                return this.tableGetControllerPlanList;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetControllerStatusDataTable GetControllerStatus {
            get {
                return this.tableGetControllerStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetCurrentActiveAlarmsDataTable GetCurrentActiveAlarms {
            get {
                return this.tableGetCurrentActiveAlarms;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetCurrentOtherDeviceStatusDataTable GetCurrentOtherDeviceStatus {
            get {
                return this.tableGetCurrentOtherDeviceStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetDetectorStatusDataTable GetDetectorStatus {
            get {
                return this.tableGetDetectorStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetObjectStatusListDataTable GetObjectStatusList {
            get {
                return this.tableGetObjectStatusList;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetRoadsideUnitPlanListDataTable GetRoadsideUnitPlanList {
            get {
                return this.tableGetRoadsideUnitPlanList;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetRoadsideUnitStatusDataTable GetRoadsideUnitStatus {
            get {
                return this.tableGetRoadsideUnitStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetSchedulerTasksDataTable GetSchedulerTasks {
            get {
                return this.tableGetSchedulerTasks;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetUserJunctionViewSettingsDataTable GetUserJunctionViewSettings {
            get {
                return this.tableGetUserJunctionViewSettings;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GetUserMapViewSettingsDataTable GetUserMapViewSettings {
            get {
                return this.tableGetUserMapViewSettings;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetIntersectionDataTable MapGuideGetIntersection {
            get {
                return this.tableMapGuideGetIntersection;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetIntersectionListDataTable MapGuideGetIntersectionList {
            get {
                return this.tableMapGuideGetIntersectionList;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetMeasurementStationsDataTable MapGuideGetMeasurementStations {
            get {
                return this.tableMapGuideGetMeasurementStations;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetNewRoadsDataTable MapGuideGetNewRoads {
            get {
                return this.tableMapGuideGetNewRoads;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetRoadVertexDataTable MapGuideGetRoadVertex {
            get {
                return this.tableMapGuideGetRoadVertex;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetRoadsDataTable MapGuideGetRoads {
            get {
                return this.tableMapGuideGetRoads;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetRoadsideUnitDataTable MapGuideGetRoadsideUnit {
            get {
                return this.tableMapGuideGetRoadsideUnit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapGuideGetUserViewsDataTable MapGuideGetUserViews {
            get {
                return this.tableMapGuideGetUserViews;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RolesDataTable Roles {
            get {
                return this.tableRoles;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SGDGetConfigurationsDataTable SGDGetConfigurations {
            get {
                return this.tableSGDGetConfigurations;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SGDGetViewSettingsDataTable SGDGetViewSettings {
            get {
                return this.tableSGDGetViewSettings;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TSDGetConfigurationsDataTable TSDGetConfigurations {
            get {
                return this.tableTSDGetConfigurations;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TSDGetViewSettingsDataTable TSDGetViewSettings {
            get {
                return this.tableTSDGetViewSettings;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsersDataTable Users {
            get {
                return this.tableUsers;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VD_DetectorsStatusDataTable VD_DetectorsStatus {
            get {
                return this.tableVD_DetectorsStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VD_OtherDevicesStatusDataTable VD_OtherDevicesStatus {
            get {
                return this.tableVD_OtherDevicesStatus;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "OMNIA_workDataSet";
            this.Namespace = "http://tempuri.org/OMNIA_workDataSet.xsd";
            this.tableControllerStatusList = new ControllerStatusListDataTable();
            base.Tables.Add(this.tableControllerStatusList);
            this.tableGetControllerActiveAlarms = new GetControllerActiveAlarmsDataTable();
            base.Tables.Add(this.tableGetControllerActiveAlarms);
            this.tableGetControllerPlanList = new GetControllerPlanListDataTable();
            base.Tables.Add(this.tableGetControllerPlanList);
            this.tableGetControllerStatus = new GetControllerStatusDataTable();
            base.Tables.Add(this.tableGetControllerStatus);
            this.tableGetCurrentActiveAlarms = new GetCurrentActiveAlarmsDataTable();
            base.Tables.Add(this.tableGetCurrentActiveAlarms);
            this.tableGetCurrentOtherDeviceStatus = new GetCurrentOtherDeviceStatusDataTable();
            base.Tables.Add(this.tableGetCurrentOtherDeviceStatus);
            this.tableGetDetectorStatus = new GetDetectorStatusDataTable();
            base.Tables.Add(this.tableGetDetectorStatus);
            this.tableGetObjectStatusList = new GetObjectStatusListDataTable();
            base.Tables.Add(this.tableGetObjectStatusList);
            this.tableGetRoadsideUnitPlanList = new GetRoadsideUnitPlanListDataTable();
            base.Tables.Add(this.tableGetRoadsideUnitPlanList);
            this.tableGetRoadsideUnitStatus = new GetRoadsideUnitStatusDataTable();
            base.Tables.Add(this.tableGetRoadsideUnitStatus);
            this.tableGetSchedulerTasks = new GetSchedulerTasksDataTable();
            base.Tables.Add(this.tableGetSchedulerTasks);
            this.tableGetUserJunctionViewSettings = new GetUserJunctionViewSettingsDataTable();
            base.Tables.Add(this.tableGetUserJunctionViewSettings);
            this.tableGetUserMapViewSettings = new GetUserMapViewSettingsDataTable();
            base.Tables.Add(this.tableGetUserMapViewSettings);
            this.tableMapGuideGetIntersection = new MapGuideGetIntersectionDataTable();
            base.Tables.Add(this.tableMapGuideGetIntersection);
            this.tableMapGuideGetIntersectionList = new MapGuideGetIntersectionListDataTable();
            base.Tables.Add(this.tableMapGuideGetIntersectionList);
            this.tableMapGuideGetMeasurementStations = new MapGuideGetMeasurementStationsDataTable();
            base.Tables.Add(this.tableMapGuideGetMeasurementStations);
            this.tableMapGuideGetNewRoads = new MapGuideGetNewRoadsDataTable();
            base.Tables.Add(this.tableMapGuideGetNewRoads);
            this.tableMapGuideGetRoadVertex = new MapGuideGetRoadVertexDataTable();
            base.Tables.Add(this.tableMapGuideGetRoadVertex);
            this.tableMapGuideGetRoads = new MapGuideGetRoadsDataTable();
            base.Tables.Add(this.tableMapGuideGetRoads);
            this.tableMapGuideGetRoadsideUnit = new MapGuideGetRoadsideUnitDataTable();
            base.Tables.Add(this.tableMapGuideGetRoadsideUnit);
            this.tableMapGuideGetUserViews = new MapGuideGetUserViewsDataTable();
            base.Tables.Add(this.tableMapGuideGetUserViews);
            this.tableRoles = new RolesDataTable();
            base.Tables.Add(this.tableRoles);
            this.tableSGDGetConfigurations = new SGDGetConfigurationsDataTable();
            base.Tables.Add(this.tableSGDGetConfigurations);
            this.tableSGDGetViewSettings = new SGDGetViewSettingsDataTable();
            base.Tables.Add(this.tableSGDGetViewSettings);
            this.tableTSDGetConfigurations = new TSDGetConfigurationsDataTable();
            base.Tables.Add(this.tableTSDGetConfigurations);
            this.tableTSDGetViewSettings = new TSDGetViewSettingsDataTable();
            base.Tables.Add(this.tableTSDGetViewSettings);
            this.tableUsers = new UsersDataTable();
            base.Tables.Add(this.tableUsers);
            this.tableVD_DetectorsStatus = new VD_DetectorsStatusDataTable();
            base.Tables.Add(this.tableVD_DetectorsStatus);
            this.tableVD_OtherDevicesStatus = new VD_OtherDevicesStatusDataTable();
            base.Tables.Add(this.tableVD_OtherDevicesStatus);
        }
        
        [global::System.Serializable()]
        public partial class ControllerStatusListDataTable : global::System.Data.DataTable {
            
            public ControllerStatusListDataTable() {
                this.TableName = "ControllerStatusList";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetControllerActiveAlarmsDataTable : global::System.Data.DataTable {
            
            public GetControllerActiveAlarmsDataTable() {
                this.TableName = "GetControllerActiveAlarms";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetControllerPlanListDataTable : global::System.Data.DataTable {
            
            public GetControllerPlanListDataTable() {
                this.TableName = "GetControllerPlanList";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetControllerStatusDataTable : global::System.Data.DataTable {
            
            public GetControllerStatusDataTable() {
                this.TableName = "GetControllerStatus";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetCurrentActiveAlarmsDataTable : global::System.Data.DataTable {
            
            public GetCurrentActiveAlarmsDataTable() {
                this.TableName = "GetCurrentActiveAlarms";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetCurrentOtherDeviceStatusDataTable : global::System.Data.DataTable {
            
            public GetCurrentOtherDeviceStatusDataTable() {
                this.TableName = "GetCurrentOtherDeviceStatus";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetDetectorStatusDataTable : global::System.Data.DataTable {
            
            public GetDetectorStatusDataTable() {
                this.TableName = "GetDetectorStatus";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetObjectStatusListDataTable : global::System.Data.DataTable {
            
            public GetObjectStatusListDataTable() {
                this.TableName = "GetObjectStatusList";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetRoadsideUnitPlanListDataTable : global::System.Data.DataTable {
            
            public GetRoadsideUnitPlanListDataTable() {
                this.TableName = "GetRoadsideUnitPlanList";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetRoadsideUnitStatusDataTable : global::System.Data.DataTable {
            
            public GetRoadsideUnitStatusDataTable() {
                this.TableName = "GetRoadsideUnitStatus";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetSchedulerTasksDataTable : global::System.Data.DataTable {
            
            public GetSchedulerTasksDataTable() {
                this.TableName = "GetSchedulerTasks";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetUserJunctionViewSettingsDataTable : global::System.Data.DataTable {
            
            public GetUserJunctionViewSettingsDataTable() {
                this.TableName = "GetUserJunctionViewSettings";
            }
        }
        
        [global::System.Serializable()]
        public partial class GetUserMapViewSettingsDataTable : global::System.Data.DataTable {
            
            public GetUserMapViewSettingsDataTable() {
                this.TableName = "GetUserMapViewSettings";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetIntersectionDataTable : global::System.Data.DataTable {
            
            public MapGuideGetIntersectionDataTable() {
                this.TableName = "MapGuideGetIntersection";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetIntersectionListDataTable : global::System.Data.DataTable {
            
            public MapGuideGetIntersectionListDataTable() {
                this.TableName = "MapGuideGetIntersectionList";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetMeasurementStationsDataTable : global::System.Data.DataTable {
            
            public MapGuideGetMeasurementStationsDataTable() {
                this.TableName = "MapGuideGetMeasurementStations";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetNewRoadsDataTable : global::System.Data.DataTable {
            
            public MapGuideGetNewRoadsDataTable() {
                this.TableName = "MapGuideGetNewRoads";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetRoadVertexDataTable : global::System.Data.DataTable {
            
            public MapGuideGetRoadVertexDataTable() {
                this.TableName = "MapGuideGetRoadVertex";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetRoadsDataTable : global::System.Data.DataTable {
            
            public MapGuideGetRoadsDataTable() {
                this.TableName = "MapGuideGetRoads";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetRoadsideUnitDataTable : global::System.Data.DataTable {
            
            public MapGuideGetRoadsideUnitDataTable() {
                this.TableName = "MapGuideGetRoadsideUnit";
            }
        }
        
        [global::System.Serializable()]
        public partial class MapGuideGetUserViewsDataTable : global::System.Data.DataTable {
            
            public MapGuideGetUserViewsDataTable() {
                this.TableName = "MapGuideGetUserViews";
            }
        }
        
        [global::System.Serializable()]
        public partial class RolesDataTable : global::System.Data.DataTable {
            
            public RolesDataTable() {
                this.TableName = "Roles";
            }
        }
        
        [global::System.Serializable()]
        public partial class SGDGetConfigurationsDataTable : global::System.Data.DataTable {
            
            public SGDGetConfigurationsDataTable() {
                this.TableName = "SGDGetConfigurations";
            }
        }
        
        [global::System.Serializable()]
        public partial class SGDGetViewSettingsDataTable : global::System.Data.DataTable {
            
            public SGDGetViewSettingsDataTable() {
                this.TableName = "SGDGetViewSettings";
            }
        }
        
        [global::System.Serializable()]
        public partial class TSDGetConfigurationsDataTable : global::System.Data.DataTable {
            
            public TSDGetConfigurationsDataTable() {
                this.TableName = "TSDGetConfigurations";
            }
        }
        
        [global::System.Serializable()]
        public partial class TSDGetViewSettingsDataTable : global::System.Data.DataTable {
            
            public TSDGetViewSettingsDataTable() {
                this.TableName = "TSDGetViewSettings";
            }
        }
        
        [global::System.Serializable()]
        public partial class UsersDataTable : global::System.Data.DataTable {
            
            public UsersDataTable() {
                this.TableName = "Users";
            }
        }
        
        [global::System.Serializable()]
        public partial class VD_DetectorsStatusDataTable : global::System.Data.DataTable {
            
            public VD_DetectorsStatusDataTable() {
                this.TableName = "VD_DetectorsStatus";
            }
        }
        
        [global::System.Serializable()]
        public partial class VD_OtherDevicesStatusDataTable : global::System.Data.DataTable {
            
            public VD_OtherDevicesStatusDataTable() {
                this.TableName = "VD_OtherDevicesStatus";
            }
        }
    }
}

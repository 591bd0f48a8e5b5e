namespace OmniaTDO {
    using System.Xml.Serialization;
    using Tdo.Common.Entities.Tables;
    using Tdo.Common.Entities.Views;
    using Tdo.Common.Helper;
    using Tdo.Common.Programmability;
    using OmniaTDO.Entities;
    using OmniaTDO.Programmability;
    
    
    /// <summary>
    /// Helper class for executing stored procedures and table function load queries.
    /// </summary>
    [System.Serializable()]
    [XmlRoot(Namespace="http://tdo.example/Tdo/Omnia/TdoHelper")]
    public class TdoHelper : TdoHelperBase {
        
        #region Attributes
        protected ControllerStatusListTable fControllerStatusListTable;
        protected RolesTable fRolesTable;
        protected UsersTable fUsersTable;
        protected VD_DetectorsStatusView fVD_DetectorsStatusView;
        protected VD_OtherDevicesStatusView fVD_OtherDevicesStatusView;
        protected GetControllerActiveAlarmsSP fGetControllerActiveAlarmsSP;
        protected GetControllerCurrentStatusSP fGetControllerCurrentStatusSP;
        protected GetControllerPlanListSP fGetControllerPlanListSP;
        protected GetControllerStatusSP fGetControllerStatusSP;
        protected GetCurrentActiveAlarmsSP fGetCurrentActiveAlarmsSP;
        protected GetCurrentOtherDeviceStatusSP fGetCurrentOtherDeviceStatusSP;
        protected GetDetectorStatusSP fGetDetectorStatusSP;
        protected GetObjectStatusListSP fGetObjectStatusListSP;
        protected GetRoadsideUnitCurrentStatusSP fGetRoadsideUnitCurrentStatusSP;
        protected GetRoadsideUnitPlanListSP fGetRoadsideUnitPlanListSP;
        protected GetRoadsideUnitStatusSP fGetRoadsideUnitStatusSP;
        protected GetSchedulerTasksSP fGetSchedulerTasksSP;
        protected GetUserJunctionViewSettingsSP fGetUserJunctionViewSettingsSP;
        protected GetUserMapViewSettingsSP fGetUserMapViewSettingsSP;
        protected MapGuideGetIntersectionSP fMapGuideGetIntersectionSP;
        protected MapGuideGetIntersectionListSP fMapGuideGetIntersectionListSP;
        protected MapGuideGetMeasurementStationsSP fMapGuideGetMeasurementStationsSP;
        protected MapGuideGetNewRoadsSP fMapGuideGetNewRoadsSP;
        protected MapGuideGetRoadVertexSP fMapGuideGetRoadVertexSP;
        protected MapGuideGetRoadsSP fMapGuideGetRoadsSP;
        protected MapGuideGetRoadsideUnitSP fMapGuideGetRoadsideUnitSP;
        protected MapGuideGetUserViewsSP fMapGuideGetUserViewsSP;
        protected SGDGetConfigurationsSP fSGDGetConfigurationsSP;
        protected SGDGetViewSettingsSP fSGDGetViewSettingsSP;
        protected TSDGetConfigurationsSP fTSDGetConfigurationsSP;
        protected TSDGetViewSettingsSP fTSDGetViewSettingsSP;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="connectionString">The connection string to the database.</param>
        public TdoHelper(string connectionString) : 
                base(connectionString) {
        }
        #endregion
        
        #region Table and view properties
        /// <summary>
        /// Gets/sets the data access wrapper for ControllerStatusList.
        /// </summary>
        public virtual ControllerStatusListTable tControllerStatusList {
            get {
                if ((this.fControllerStatusListTable == null)) {
                    this.fControllerStatusListTable = new ControllerStatusListTable(this);
                }
                return this.fControllerStatusListTable;
            }
            set {
                this.fControllerStatusListTable = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for Roles.
        /// </summary>
        public virtual RolesTable tRoles {
            get {
                if ((this.fRolesTable == null)) {
                    this.fRolesTable = new RolesTable(this);
                }
                return this.fRolesTable;
            }
            set {
                this.fRolesTable = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for Users.
        /// </summary>
        public virtual UsersTable tUsers {
            get {
                if ((this.fUsersTable == null)) {
                    this.fUsersTable = new UsersTable(this);
                }
                return this.fUsersTable;
            }
            set {
                this.fUsersTable = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for VD_DetectorsStatus.
        /// </summary>
        public virtual VD_DetectorsStatusView vVD_DetectorsStatus {
            get {
                if ((this.fVD_DetectorsStatusView == null)) {
                    this.fVD_DetectorsStatusView = new VD_DetectorsStatusView(this);
                }
                return this.fVD_DetectorsStatusView;
            }
            set {
                this.fVD_DetectorsStatusView = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for VD_OtherDevicesStatus.
        /// </summary>
        public virtual VD_OtherDevicesStatusView vVD_OtherDevicesStatus {
            get {
                if ((this.fVD_OtherDevicesStatusView == null)) {
                    this.fVD_OtherDevicesStatusView = new VD_OtherDevicesStatusView(this);
                }
                return this.fVD_OtherDevicesStatusView;
            }
            set {
                this.fVD_OtherDevicesStatusView = value;
            }
        }
        #endregion
        
        #region Stored procedure query properties
        /// <summary>
        /// Gets/sets the data access wrapper for GetControllerActiveAlarms.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerActiveAlarmsSP pGetControllerActiveAlarms {
            get {
                if ((this.fGetControllerActiveAlarmsSP == null)) {
                    this.fGetControllerActiveAlarmsSP = new GetControllerActiveAlarmsSP(this);
                }
                return this.fGetControllerActiveAlarmsSP;
            }
            set {
                this.fGetControllerActiveAlarmsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetControllerCurrentStatus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerCurrentStatusSP pGetControllerCurrentStatus {
            get {
                if ((this.fGetControllerCurrentStatusSP == null)) {
                    this.fGetControllerCurrentStatusSP = new GetControllerCurrentStatusSP(this);
                }
                return this.fGetControllerCurrentStatusSP;
            }
            set {
                this.fGetControllerCurrentStatusSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetControllerPlanList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerPlanListSP pGetControllerPlanList {
            get {
                if ((this.fGetControllerPlanListSP == null)) {
                    this.fGetControllerPlanListSP = new GetControllerPlanListSP(this);
                }
                return this.fGetControllerPlanListSP;
            }
            set {
                this.fGetControllerPlanListSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetControllerStatus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerStatusSP pGetControllerStatus {
            get {
                if ((this.fGetControllerStatusSP == null)) {
                    this.fGetControllerStatusSP = new GetControllerStatusSP(this);
                }
                return this.fGetControllerStatusSP;
            }
            set {
                this.fGetControllerStatusSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetCurrentActiveAlarms.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetCurrentActiveAlarmsSP pGetCurrentActiveAlarms {
            get {
                if ((this.fGetCurrentActiveAlarmsSP == null)) {
                    this.fGetCurrentActiveAlarmsSP = new GetCurrentActiveAlarmsSP(this);
                }
                return this.fGetCurrentActiveAlarmsSP;
            }
            set {
                this.fGetCurrentActiveAlarmsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetCurrentOtherDeviceStatus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetCurrentOtherDeviceStatusSP pGetCurrentOtherDeviceStatus {
            get {
                if ((this.fGetCurrentOtherDeviceStatusSP == null)) {
                    this.fGetCurrentOtherDeviceStatusSP = new GetCurrentOtherDeviceStatusSP(this);
                }
                return this.fGetCurrentOtherDeviceStatusSP;
            }
            set {
                this.fGetCurrentOtherDeviceStatusSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetDetectorStatus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetDetectorStatusSP pGetDetectorStatus {
            get {
                if ((this.fGetDetectorStatusSP == null)) {
                    this.fGetDetectorStatusSP = new GetDetectorStatusSP(this);
                }
                return this.fGetDetectorStatusSP;
            }
            set {
                this.fGetDetectorStatusSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetObjectStatusList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetObjectStatusListSP pGetObjectStatusList {
            get {
                if ((this.fGetObjectStatusListSP == null)) {
                    this.fGetObjectStatusListSP = new GetObjectStatusListSP(this);
                }
                return this.fGetObjectStatusListSP;
            }
            set {
                this.fGetObjectStatusListSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetRoadsideUnitCurrentStatus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetRoadsideUnitCurrentStatusSP pGetRoadsideUnitCurrentStatus {
            get {
                if ((this.fGetRoadsideUnitCurrentStatusSP == null)) {
                    this.fGetRoadsideUnitCurrentStatusSP = new GetRoadsideUnitCurrentStatusSP(this);
                }
                return this.fGetRoadsideUnitCurrentStatusSP;
            }
            set {
                this.fGetRoadsideUnitCurrentStatusSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetRoadsideUnitPlanList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetRoadsideUnitPlanListSP pGetRoadsideUnitPlanList {
            get {
                if ((this.fGetRoadsideUnitPlanListSP == null)) {
                    this.fGetRoadsideUnitPlanListSP = new GetRoadsideUnitPlanListSP(this);
                }
                return this.fGetRoadsideUnitPlanListSP;
            }
            set {
                this.fGetRoadsideUnitPlanListSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetRoadsideUnitStatus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetRoadsideUnitStatusSP pGetRoadsideUnitStatus {
            get {
                if ((this.fGetRoadsideUnitStatusSP == null)) {
                    this.fGetRoadsideUnitStatusSP = new GetRoadsideUnitStatusSP(this);
                }
                return this.fGetRoadsideUnitStatusSP;
            }
            set {
                this.fGetRoadsideUnitStatusSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetSchedulerTasks.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetSchedulerTasksSP pGetSchedulerTasks {
            get {
                if ((this.fGetSchedulerTasksSP == null)) {
                    this.fGetSchedulerTasksSP = new GetSchedulerTasksSP(this);
                }
                return this.fGetSchedulerTasksSP;
            }
            set {
                this.fGetSchedulerTasksSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetUserJunctionViewSettings.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetUserJunctionViewSettingsSP pGetUserJunctionViewSettings {
            get {
                if ((this.fGetUserJunctionViewSettingsSP == null)) {
                    this.fGetUserJunctionViewSettingsSP = new GetUserJunctionViewSettingsSP(this);
                }
                return this.fGetUserJunctionViewSettingsSP;
            }
            set {
                this.fGetUserJunctionViewSettingsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for GetUserMapViewSettings.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetUserMapViewSettingsSP pGetUserMapViewSettings {
            get {
                if ((this.fGetUserMapViewSettingsSP == null)) {
                    this.fGetUserMapViewSettingsSP = new GetUserMapViewSettingsSP(this);
                }
                return this.fGetUserMapViewSettingsSP;
            }
            set {
                this.fGetUserMapViewSettingsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetIntersection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetIntersectionSP pMapGuideGetIntersection {
            get {
                if ((this.fMapGuideGetIntersectionSP == null)) {
                    this.fMapGuideGetIntersectionSP = new MapGuideGetIntersectionSP(this);
                }
                return this.fMapGuideGetIntersectionSP;
            }
            set {
                this.fMapGuideGetIntersectionSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetIntersectionList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetIntersectionListSP pMapGuideGetIntersectionList {
            get {
                if ((this.fMapGuideGetIntersectionListSP == null)) {
                    this.fMapGuideGetIntersectionListSP = new MapGuideGetIntersectionListSP(this);
                }
                return this.fMapGuideGetIntersectionListSP;
            }
            set {
                this.fMapGuideGetIntersectionListSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetMeasurementStations.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetMeasurementStationsSP pMapGuideGetMeasurementStations {
            get {
                if ((this.fMapGuideGetMeasurementStationsSP == null)) {
                    this.fMapGuideGetMeasurementStationsSP = new MapGuideGetMeasurementStationsSP(this);
                }
                return this.fMapGuideGetMeasurementStationsSP;
            }
            set {
                this.fMapGuideGetMeasurementStationsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetNewRoads.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetNewRoadsSP pMapGuideGetNewRoads {
            get {
                if ((this.fMapGuideGetNewRoadsSP == null)) {
                    this.fMapGuideGetNewRoadsSP = new MapGuideGetNewRoadsSP(this);
                }
                return this.fMapGuideGetNewRoadsSP;
            }
            set {
                this.fMapGuideGetNewRoadsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetRoadVertex.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetRoadVertexSP pMapGuideGetRoadVertex {
            get {
                if ((this.fMapGuideGetRoadVertexSP == null)) {
                    this.fMapGuideGetRoadVertexSP = new MapGuideGetRoadVertexSP(this);
                }
                return this.fMapGuideGetRoadVertexSP;
            }
            set {
                this.fMapGuideGetRoadVertexSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetRoads.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetRoadsSP pMapGuideGetRoads {
            get {
                if ((this.fMapGuideGetRoadsSP == null)) {
                    this.fMapGuideGetRoadsSP = new MapGuideGetRoadsSP(this);
                }
                return this.fMapGuideGetRoadsSP;
            }
            set {
                this.fMapGuideGetRoadsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetRoadsideUnit.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetRoadsideUnitSP pMapGuideGetRoadsideUnit {
            get {
                if ((this.fMapGuideGetRoadsideUnitSP == null)) {
                    this.fMapGuideGetRoadsideUnitSP = new MapGuideGetRoadsideUnitSP(this);
                }
                return this.fMapGuideGetRoadsideUnitSP;
            }
            set {
                this.fMapGuideGetRoadsideUnitSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for MapGuideGetUserViews.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual MapGuideGetUserViewsSP pMapGuideGetUserViews {
            get {
                if ((this.fMapGuideGetUserViewsSP == null)) {
                    this.fMapGuideGetUserViewsSP = new MapGuideGetUserViewsSP(this);
                }
                return this.fMapGuideGetUserViewsSP;
            }
            set {
                this.fMapGuideGetUserViewsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for SGDGetConfigurations.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual SGDGetConfigurationsSP pSGDGetConfigurations {
            get {
                if ((this.fSGDGetConfigurationsSP == null)) {
                    this.fSGDGetConfigurationsSP = new SGDGetConfigurationsSP(this);
                }
                return this.fSGDGetConfigurationsSP;
            }
            set {
                this.fSGDGetConfigurationsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for SGDGetViewSettings.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual SGDGetViewSettingsSP pSGDGetViewSettings {
            get {
                if ((this.fSGDGetViewSettingsSP == null)) {
                    this.fSGDGetViewSettingsSP = new SGDGetViewSettingsSP(this);
                }
                return this.fSGDGetViewSettingsSP;
            }
            set {
                this.fSGDGetViewSettingsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for TSDGetConfigurations.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual TSDGetConfigurationsSP pTSDGetConfigurations {
            get {
                if ((this.fTSDGetConfigurationsSP == null)) {
                    this.fTSDGetConfigurationsSP = new TSDGetConfigurationsSP(this);
                }
                return this.fTSDGetConfigurationsSP;
            }
            set {
                this.fTSDGetConfigurationsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for TSDGetViewSettings.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual TSDGetViewSettingsSP pTSDGetViewSettings {
            get {
                if ((this.fTSDGetViewSettingsSP == null)) {
                    this.fTSDGetViewSettingsSP = new TSDGetViewSettingsSP(this);
                }
                return this.fTSDGetViewSettingsSP;
            }
            set {
                this.fTSDGetViewSettingsSP = value;
            }
        }
        #endregion
        
        #region Overrides
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoTable[] TdoTables {
            get {
                return new ITdoTable[] {
                            this.tControllerStatusList,
                            this.tRoles,
                            this.tUsers};
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoView[] TdoViews {
            get {
                return new ITdoView[] {
                            this.vVD_DetectorsStatus,
                            this.vVD_OtherDevicesStatus};
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoTableFunction[] TdoTableFunctions {
            get {
                return new ITdoTableFunction[] {
                        };
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoStoredProcedure[] TdoStoredProcedures {
            get {
                return new ITdoStoredProcedure[] {
                            this.pGetControllerActiveAlarms,
                            this.pGetControllerCurrentStatus,
                            this.pGetControllerPlanList,
                            this.pGetControllerStatus,
                            this.pGetCurrentActiveAlarms,
                            this.pGetCurrentOtherDeviceStatus,
                            this.pGetDetectorStatus,
                            this.pGetObjectStatusList,
                            this.pGetRoadsideUnitCurrentStatus,
                            this.pGetRoadsideUnitPlanList,
                            this.pGetRoadsideUnitStatus,
                            this.pGetSchedulerTasks,
                            this.pGetUserJunctionViewSettings,
                            this.pGetUserMapViewSettings,
                            this.pMapGuideGetIntersection,
                            this.pMapGuideGetIntersectionList,
                            this.pMapGuideGetMeasurementStations,
                            this.pMapGuideGetNewRoads,
                            this.pMapGuideGetRoadVertex,
                            this.pMapGuideGetRoads,
                            this.pMapGuideGetRoadsideUnit,
                            this.pMapGuideGetUserViews,
                            this.pSGDGetConfigurations,
                            this.pSGDGetViewSettings,
                            this.pTSDGetConfigurations,
                            this.pTSDGetViewSettings};
            }
        }
        #endregion
    }
}

namespace JalneTia {
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using Tdo.Common.Entities.Tables;
    using Tdo.Common.Entities.Views;
    using Tdo.Common.Helper;
    using Tdo.Common.Programmability;
    using JalneTia.Entities;
    using JalneTia.Programmability;
    
    
    /// <summary>
    /// Helper class for executing stored procedures and table function load queries.
    /// </summary>
    [System.Serializable()]
    [XmlRoot(Namespace="http://tdo.example/Tdo/Omnia/TdoHelper")]
    public class TdoHelper : TdoHelperBase {
        
        #region Attributes
        /// <summary>
        /// Field to hold the data access wrapper for tM_DetectorParameters table.
        /// </summary>
        protected TM_DetectorParametersTable fTM_DetectorParametersTable;
        /// <summary>
        /// Field to hold the data access wrapper for tm_StationParameters table.
        /// </summary>
        protected TM_StationParametersTable fTM_StationParametersTable;
        /// <summary>
        /// Field to hold the data access wrapper for vTM_StationMeasures view.
        /// </summary>
        protected VTM_StationMeasuresView fVTM_StationMeasuresView;
        /// <summary>
        /// Field to hold the data access wrapper for GetCongestions stored procedure.
        /// </summary>
        protected GetCongestionsSP fGetCongestionsSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetControllerInformation stored procedure.
        /// </summary>
        protected GetControllerInformationSP fGetControllerInformationSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetControllerStageTrafficData stored procedure.
        /// </summary>
        protected GetControllerStageTrafficDataSP fGetControllerStageTrafficDataSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetControllerStageTrafficDataProfile stored procedure.
        /// </summary>
        protected GetControllerStageTrafficDataProfileSP fGetControllerStageTrafficDataProfileSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetDetectorInformation stored procedure.
        /// </summary>
        protected GetDetectorInformationSP fGetDetectorInformationSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetDetectorTrafficData stored procedure.
        /// </summary>
        protected GetDetectorTrafficDataSP fGetDetectorTrafficDataSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetDetectorTrafficDataProfile stored procedure.
        /// </summary>
        protected GetDetectorTrafficDataProfileSP fGetDetectorTrafficDataProfileSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetGroupSessions stored procedure.
        /// </summary>
        protected GetGroupSessionsSP fGetGroupSessionsSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetMeasurementStationsInformation stored procedure.
        /// </summary>
        protected GetMeasurementStationsInformationSP fGetMeasurementStationsInformationSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetMovementTrafficData stored procedure.
        /// </summary>
        protected GetMovementTrafficDataSP fGetMovementTrafficDataSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetMovementTrafficDataProfile stored procedure.
        /// </summary>
        protected GetMovementTrafficDataProfileSP fGetMovementTrafficDataProfileSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetStationTrafficData stored procedure.
        /// </summary>
        protected GetStationTrafficDataSP fGetStationTrafficDataSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetStationTrafficDataProfile stored procedure.
        /// </summary>
        protected GetStationTrafficDataProfileSP fGetStationTrafficDataProfileSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetTrafficDataDayTypes stored procedure.
        /// </summary>
        protected GetTrafficDataDayTypesSP fGetTrafficDataDayTypesSP;
        /// <summary>
        /// Field to hold the data access wrapper for GetTurnTrafficData stored procedure.
        /// </summary>
        protected GetTurnTrafficDataSP fGetTurnTrafficDataSP;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TdoHelper class, using the connection string
        /// of the single source of truth connection string.
        /// </summary>
        public TdoHelper() : 
                this(Tdo.Common.Utility.ReadConnectionStringIfExists("OMNIA_workConnectionString")) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="connectionString">The connection string to the database.</param>
        public TdoHelper(string connectionString) : 
                base(connectionString) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        public TdoHelper(string sqlServer, string initialCatalog) : 
                this(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI", sqlServer, initialCatalog)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="asynchronousProcessing">Whether or not the created connections will
        /// allow asynchronous behaviour (otherwise only synchronous invocation only is supported by this helper).</param>
        public TdoHelper(string sqlServer, string initialCatalog, bool asynchronousProcessing) : 
                this(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Asynchronous Processing={2}", sqlServer, initialCatalog, asynchronousProcessing)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="userId">Sql USER_ID to be used for connection to sql server.</param>
        /// <param name="password">Sql PWD to be used for connection to sql server.</param>
        public TdoHelper(string sqlServer, string initialCatalog, string userId, string password) : 
                this(string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3}", sqlServer, initialCatalog, userId, password)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="userId">Sql USER_ID to be used for connection to sql server.</param>
        /// <param name="password">Sql PWD to be used for connection to sql server.</param>
        /// <param name="asynchronousProcessing">Whether or not the created connections will
        /// allow asynchronous behaviour (otherwise only synchronous invocation only is supported by this helper).</param>
        public TdoHelper(string sqlServer, string initialCatalog, string userId, string password, bool asynchronousProcessing) : 
                this(string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};Asynchronous Processing={4}", sqlServer, initialCatalog, userId, password, asynchronousProcessing)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="connectionLifeTime">The connection time in seconds for the db connection after returned to the connection pool.</param>
        /// <param name="connectionReset">Whether or not the db connection will be reset when drawn from the pool.</param>
        /// <param name="enlist">Whether or not the db connection is enlisted on the current active transaction.</param>
        /// <param name="maxPoolSize">Max number of db connection for the pool.</param>
        /// <param name="minPoolSize">Min number of db connection for the pool.</param>
        /// <param name="pooling">Whether or not db connection pooling is enabled.</param>
        public TdoHelper(string sqlServer, string initialCatalog, int connectionLifeTime, bool connectionReset, bool enlist, int maxPoolSize, int minPoolSize, bool pooling) : 
                this(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Connection Lifetime={2};Connection Reset={3};Enlist={4};Max Pool Size={5};Min Pool Size={6};Pooling={7}", sqlServer, initialCatalog, connectionLifeTime, connectionReset, enlist, maxPoolSize, minPoolSize, pooling)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="connectionLifeTime">The connection time in seconds for the db connection after returned to the connection pool.</param>
        /// <param name="connectionReset">Whether or not the db connection will be reset when drawn from the pool.</param>
        /// <param name="enlist">Whether or not the db connection is enlisted on the current active transaction.</param>
        /// <param name="maxPoolSize">Max number of db connection for the pool.</param>
        /// <param name="minPoolSize">Min number of db connection for the pool.</param>
        /// <param name="pooling">Whether or not db connection pooling is enabled.</param>
        /// <param name="asynchronousProcessing">Whether or not the created connections will
        /// allow asynchronous behaviour (otherwise only synchronous invocation only is supported by this helper).</param>
        public TdoHelper(string sqlServer, string initialCatalog, int connectionLifeTime, bool connectionReset, bool enlist, int maxPoolSize, int minPoolSize, bool pooling, bool asynchronousProcessing) : 
                this(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Connection Lifetime={2};Connection Reset={3};Enlist={4};Max Pool Size={5};Min Pool Size={6};Pooling={7};Asynchronous Processing={8}", sqlServer, initialCatalog, connectionLifeTime, connectionReset, enlist, maxPoolSize, minPoolSize, pooling, asynchronousProcessing)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="userId">Sql USER_ID to be used for connection to sql server.</param>
        /// <param name="password">Sql PWD to be used for connection to sql server.</param>
        /// <param name="connectionLifeTime">The connection time in seconds for the db connection after returned to the connection pool.</param>
        /// <param name="connectionReset">Whether or not the db connection will be reset when drawn from the pool.</param>
        /// <param name="enlist">Whether or not the db connection is enlisted on the current active transaction.</param>
        /// <param name="maxPoolSize">Max number of db connection for the pool.</param>
        /// <param name="minPoolSize">Min number of db connection for the pool.</param>
        /// <param name="pooling">Whether or not db connection pooling is enabled.</param>
        /// <param name="failoverPartner">Sql server instance name of the mirror of
        /// the database to be used when the primary connection fails (set to null
        /// if not required/available).</param>
        public TdoHelper(string sqlServer, string initialCatalog, string userId, string password, int connectionLifeTime, bool connectionReset, bool enlist, int maxPoolSize, int minPoolSize, bool pooling, string failoverPartner) : 
                this(string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Connection Lifetime={4};Connection Reset={5};Enlist={6};Max Pool Size={7};Min Pool Size={8};Pooling={9};Failover Partner={10}", sqlServer, initialCatalog, userId, password, connectionLifeTime, connectionReset, enlist, maxPoolSize, minPoolSize, pooling, failoverPartner)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="userId">Sql USER_ID to be used for connection to sql server.</param>
        /// <param name="password">Sql PWD to be used for connection to sql server.</param>
        /// <param name="connectionLifeTime">The connection time in seconds for the db connection after returned to the connection pool.</param>
        /// <param name="connectionReset">Whether or not the db connection will be reset when drawn from the pool.</param>
        /// <param name="enlist">Whether or not the db connection is enlisted on the current active transaction.</param>
        /// <param name="maxPoolSize">Max number of db connection for the pool.</param>
        /// <param name="minPoolSize">Min number of db connection for the pool.</param>
        /// <param name="pooling">Whether or not db connection pooling is enabled.</param>
        /// <param name="asynchronousProcessing">Whether or not the created connections will
        /// allow asynchronous behaviour (otherwise only synchronous invocation only is supported by this helper).</param>
        /// <param name="failoverPartner">Sql server instance name of the mirror of
        /// the database to be used when the primary connection fails (set to null
        /// if not required/available).</param>
        public TdoHelper(string sqlServer, string initialCatalog, string userId, string password, int connectionLifeTime, bool connectionReset, bool enlist, int maxPoolSize, int minPoolSize, bool pooling, bool asynchronousProcessing, string failoverPartner) : 
                this(string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Connection Lifetime={4};Connection Reset={5};Enlist={6};Max Pool Size={7};Min Pool Size={8};Pooling={9};Asynchronous Processing={10};Failover Partner={11}", sqlServer, initialCatalog, userId, password, connectionLifeTime, connectionReset, enlist, maxPoolSize, minPoolSize, pooling, asynchronousProcessing, failoverPartner)) {
        }

        /// <summary>
        /// Initializes a new instance of the TdoHelper class.
        /// </summary>
        /// <param name="sqlServer">The name or network address of the instance of SQL Server to connect to.</param>
        /// <param name="initialCatalog">The name of the database associated with the connection.</param>
        /// <param name="connectionLifeTime">The connection time in seconds for the db connection after returned to the connection pool.</param>
        /// <param name="connectionReset">Whether or not the db connection will be reset when drawn from the pool.</param>
        /// <param name="enlist">Whether or not the db connection is enlisted on the current active transaction.</param>
        /// <param name="maxPoolSize">Max number of db connection for the pool.</param>
        /// <param name="minPoolSize">Min number of db connection for the pool.</param>
        /// <param name="pooling">Whether or not db connection pooling is enabled.</param>
        /// <param name="asynchronousProcessing">Whether or not the created connections will
        /// allow asynchronous behaviour (otherwise only synchronous invocation only is supported by this helper).</param>
        /// <param name="failoverPartner">Sql server instance name of the mirror of
        /// the database to be used when the primary connection fails (set to null
        /// if not required/available).</param>
        public TdoHelper(string sqlServer, string initialCatalog, int connectionLifeTime, bool connectionReset, bool enlist, int maxPoolSize, int minPoolSize, bool pooling, bool asynchronousProcessing, string failoverPartner) : 
                this(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Connection Lifetime={2};Connection Reset={3};Enlist={4};Max Pool Size={5};Min Pool Size={6};Pooling={7};Asynchronous Processing={8};Failover Partner={9}", sqlServer, initialCatalog, connectionLifeTime, connectionReset, enlist, maxPoolSize, minPoolSize, pooling, asynchronousProcessing, failoverPartner)) {
        }
        #endregion
        
        #region Table/View query properties
        /// <summary>
        /// Gets/sets the data access wrapper for tM_DetectorParameters table.
        /// </summary>
        public virtual TM_DetectorParametersTable tTM_DetectorParameters {
            // This property carries no XmlIgnore, unlike the stored-procedure properties, so
            // XmlSerializer reads it when serializing the helper. That read alone creates the
            // wrapper.
            get {
                // The wrapper is created on first read and then reused, so every caller of this
                // property shares one instance bound to this helper.
                if ((this.fTM_DetectorParametersTable == null)) {
                    this.fTM_DetectorParametersTable = new TM_DetectorParametersTable(this);
                }
                return this.fTM_DetectorParametersTable;
            }
            // Assigning null is allowed; the next read then builds a fresh wrapper instead of
            // returning null.
            set {
                this.fTM_DetectorParametersTable = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for tm_StationParameters table.
        /// </summary>
        public virtual TM_StationParametersTable tTM_StationParameters {
            // This property is not marked XmlIgnore, so serializing the helper reads it and
            // thereby creates the wrapper.
            get {
                // The wrapper is created on first read and reused afterwards, and it is bound to
                // this helper.
                if ((this.fTM_StationParametersTable == null)) {
                    this.fTM_StationParametersTable = new TM_StationParametersTable(this);
                }
                return this.fTM_StationParametersTable;
            }
            // Setting null resets the property, and the next get creates a new wrapper.
            set {
                this.fTM_StationParametersTable = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for vTM_StationMeasures view.
        /// </summary>
        public virtual VTM_StationMeasuresView vVTM_StationMeasures {
            // Like the table properties, this view property is not XmlIgnore'd, so XML
            // serialization reads it and triggers creation.
            get {
                // The wrapper is built lazily on first access and is cached in the field for later
                // reads.
                if ((this.fVTM_StationMeasuresView == null)) {
                    this.fVTM_StationMeasuresView = new VTM_StationMeasuresView(this);
                }
                return this.fVTM_StationMeasuresView;
            }
            // A null assignment causes the getter to rebuild the wrapper on its next call.
            set {
                this.fVTM_StationMeasuresView = value;
            }
        }
        #endregion
        
        #region Stored procedure query properties
        /// <summary>
        /// Gets/sets the data access wrapper for the GetCongestions stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetCongestionsSP pGetCongestions {
            // The stored-procedure wrappers are XmlIgnore'd, so serialization never creates them.
            // Each one is built on first read and cached, and the same pattern repeats for every
            // property below.
            get {
                if ((this.fGetCongestionsSP == null)) {
                    this.fGetCongestionsSP = new GetCongestionsSP(this);
                }
                return this.fGetCongestionsSP;
            }
            // Setting null here or on any stored-procedure property below makes the next read
            // construct a new wrapper bound to this helper.
            set {
                this.fGetCongestionsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetControllerInformation stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerInformationSP pGetControllerInformation {
            get {
                if ((this.fGetControllerInformationSP == null)) {
                    this.fGetControllerInformationSP = new GetControllerInformationSP(this);
                }
                return this.fGetControllerInformationSP;
            }
            set {
                this.fGetControllerInformationSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetControllerStageTrafficData stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerStageTrafficDataSP pGetControllerStageTrafficData {
            get {
                if ((this.fGetControllerStageTrafficDataSP == null)) {
                    this.fGetControllerStageTrafficDataSP = new GetControllerStageTrafficDataSP(this);
                }
                return this.fGetControllerStageTrafficDataSP;
            }
            set {
                this.fGetControllerStageTrafficDataSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetControllerStageTrafficDataProfile stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetControllerStageTrafficDataProfileSP pGetControllerStageTrafficDataProfile {
            get {
                if ((this.fGetControllerStageTrafficDataProfileSP == null)) {
                    this.fGetControllerStageTrafficDataProfileSP = new GetControllerStageTrafficDataProfileSP(this);
                }
                return this.fGetControllerStageTrafficDataProfileSP;
            }
            set {
                this.fGetControllerStageTrafficDataProfileSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetDetectorInformation stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetDetectorInformationSP pGetDetectorInformation {
            get {
                if ((this.fGetDetectorInformationSP == null)) {
                    this.fGetDetectorInformationSP = new GetDetectorInformationSP(this);
                }
                return this.fGetDetectorInformationSP;
            }
            set {
                this.fGetDetectorInformationSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetDetectorTrafficData stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetDetectorTrafficDataSP pGetDetectorTrafficData {
            get {
                if ((this.fGetDetectorTrafficDataSP == null)) {
                    this.fGetDetectorTrafficDataSP = new GetDetectorTrafficDataSP(this);
                }
                return this.fGetDetectorTrafficDataSP;
            }
            set {
                this.fGetDetectorTrafficDataSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetDetectorTrafficDataProfile stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetDetectorTrafficDataProfileSP pGetDetectorTrafficDataProfile {
            get {
                if ((this.fGetDetectorTrafficDataProfileSP == null)) {
                    this.fGetDetectorTrafficDataProfileSP = new GetDetectorTrafficDataProfileSP(this);
                }
                return this.fGetDetectorTrafficDataProfileSP;
            }
            set {
                this.fGetDetectorTrafficDataProfileSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetGroupSessions stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetGroupSessionsSP pGetGroupSessions {
            get {
                if ((this.fGetGroupSessionsSP == null)) {
                    this.fGetGroupSessionsSP = new GetGroupSessionsSP(this);
                }
                return this.fGetGroupSessionsSP;
            }
            set {
                this.fGetGroupSessionsSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetMeasurementStationsInformation stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetMeasurementStationsInformationSP pGetMeasurementStationsInformation {
            get {
                if ((this.fGetMeasurementStationsInformationSP == null)) {
                    this.fGetMeasurementStationsInformationSP = new GetMeasurementStationsInformationSP(this);
                }
                return this.fGetMeasurementStationsInformationSP;
            }
            set {
                this.fGetMeasurementStationsInformationSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetMovementTrafficData stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetMovementTrafficDataSP pGetMovementTrafficData {
            get {
                if ((this.fGetMovementTrafficDataSP == null)) {
                    this.fGetMovementTrafficDataSP = new GetMovementTrafficDataSP(this);
                }
                return this.fGetMovementTrafficDataSP;
            }
            set {
                this.fGetMovementTrafficDataSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetMovementTrafficDataProfile stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetMovementTrafficDataProfileSP pGetMovementTrafficDataProfile {
            get {
                if ((this.fGetMovementTrafficDataProfileSP == null)) {
                    this.fGetMovementTrafficDataProfileSP = new GetMovementTrafficDataProfileSP(this);
                }
                return this.fGetMovementTrafficDataProfileSP;
            }
            set {
                this.fGetMovementTrafficDataProfileSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetStationTrafficData stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetStationTrafficDataSP pGetStationTrafficData {
            get {
                if ((this.fGetStationTrafficDataSP == null)) {
                    this.fGetStationTrafficDataSP = new GetStationTrafficDataSP(this);
                }
                return this.fGetStationTrafficDataSP;
            }
            set {
                this.fGetStationTrafficDataSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetStationTrafficDataProfile stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetStationTrafficDataProfileSP pGetStationTrafficDataProfile {
            get {
                if ((this.fGetStationTrafficDataProfileSP == null)) {
                    this.fGetStationTrafficDataProfileSP = new GetStationTrafficDataProfileSP(this);
                }
                return this.fGetStationTrafficDataProfileSP;
            }
            set {
                this.fGetStationTrafficDataProfileSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetTrafficDataDayTypes stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetTrafficDataDayTypesSP pGetTrafficDataDayTypes {
            get {
                if ((this.fGetTrafficDataDayTypesSP == null)) {
                    this.fGetTrafficDataDayTypesSP = new GetTrafficDataDayTypesSP(this);
                }
                return this.fGetTrafficDataDayTypesSP;
            }
            set {
                this.fGetTrafficDataDayTypesSP = value;
            }
        }
        /// <summary>
        /// Gets/sets the data access wrapper for the GetTurnTrafficData stored procedure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public virtual GetTurnTrafficDataSP pGetTurnTrafficData {
            get {
                if ((this.fGetTurnTrafficDataSP == null)) {
                    this.fGetTurnTrafficDataSP = new GetTurnTrafficDataSP(this);
                }
                return this.fGetTurnTrafficDataSP;
            }
            set {
                this.fGetTurnTrafficDataSP = value;
            }
        }
        #endregion
        
        #region Overrides
        /// <summary>
        /// Gets an array of all the data access wrappers for all tables
        /// defined in the OmniaTrafficData db entity model.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoTable[] TdoTables {
            // Reading this property creates the wrapper behind each listed getter that has not
            // been created yet, so every table wrapper exists afterwards. A new array is built on
            // each call, so changing its contents never replaces the helper's own wrappers. A new
            // table property must be added to this list by hand, or code that enumerates TdoTables
            // will not see it.
            get {
                return new ITdoTable[] {
                            this.tTM_DetectorParameters,
                            this.tTM_StationParameters};
            }
        }
        /// <summary>
        /// Gets an array of all the data access wrappers for all views
        /// defined in the OmniaTrafficData db entity model.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoView[] TdoViews {
            // As with TdoTables, this creates the view wrapper if needed and returns a fresh array
            // each time. A new view property must be added here to be enumerated.
            get {
                return new ITdoView[] {
                            this.vVTM_StationMeasures};
            }
        }
        /// <summary>
        /// Gets an array of all the data access wrappers for all table functions
        /// defined in the OmniaTrafficData db entity model.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoTableFunction[] TdoTableFunctions {
            // No table functions exist in this model, so an empty array is returned rather than
            // null. Callers can loop over it without a null check.
            get {
                return new ITdoTableFunction[] {
                        };
            }
        }
        /// <summary>
        /// Gets an array of all the data access wrappers for all stored procedures
        /// defined in the OmniaTrafficData db entity model.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override ITdoStoredProcedure[] TdoStoredProcedures {
            // Reading this property creates all fifteen stored-procedure wrappers at once, even
            // though their own getters are otherwise only hit on demand. The list follows the
            // order of the fields above, and a new stored-procedure property must be added here to
            // be enumerated.
            get {
                return new ITdoStoredProcedure[] {
                            this.pGetCongestions,
                            this.pGetControllerInformation,
                            this.pGetControllerStageTrafficData,
                            this.pGetControllerStageTrafficDataProfile,
                            this.pGetDetectorInformation,
                            this.pGetDetectorTrafficData,
                            this.pGetDetectorTrafficDataProfile,
                            this.pGetGroupSessions,
                            this.pGetMeasurementStationsInformation,
                            this.pGetMovementTrafficData,
                            this.pGetMovementTrafficDataProfile,
                            this.pGetStationTrafficData,
                            this.pGetStationTrafficDataProfile,
                            this.pGetTrafficDataDayTypes,
                            this.pGetTurnTrafficData};
            }
        }
        #endregion
    }
}

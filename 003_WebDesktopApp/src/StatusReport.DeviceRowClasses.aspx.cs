/*
 * Holds the plain data types that StatusReport nests for its device and alarm rows: one row type
 * per kind of equipment, plus a matching list type for most of them. Each row type is a bag of
 * settable properties, each over a private field, with no validation, no derived values and no
 * calls between types. Each list type pairs a public, pre-created List field with a RowCount
 * integer, and the two are never kept in step by this code. The types can be filled and read in
 * any order. Fields nobody sets keep the language defaults: null strings, zero numbers, false
 * flags and DateTime.MinValue.
 */
using log4net;
using RalviDex;
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class StatusReport : OMNIAPage
{
    #region class Alarm

    /// <summary>
    /// Alarm row with three groups of values: the device that raised it, the alarm instance and its
    /// handling state, and who created or closed it. Every property simply reads or writes its
    /// field, so nothing stops contradictory values such as Acknowledged set to false while
    /// AcknowledgedBy holds a name. Instances have no locking, so one object shared across threads
    /// needs outside coordination.
    /// </summary>
    public class Alarm
    {
        /// <summary>
        /// ID is kept as a string, while ObjectID, AreaID and AlarmInstanceId below are integers.
        /// Code that matches rows must compare each one using its own type.
        /// </summary>
        private string _ID;
        private int _ObjectID;
        private string _Object;
        private string _ObjectType;
        private string _DeviceDescription;
        private string _AnvCode;
        private string _DeviceType;
        private string _ExternalCode;

        /// <summary>
        /// Non-nullable ints here read 0 when never assigned, so 0 cannot be told apart from "not
        /// set".
        /// </summary>
        private int _AlarmInstanceId;
        private DateTime _AlarmTime;
        /// <summary>
        /// The end time is nullable, so null can mean no end time was assigned. AlarmTime below is
        /// a plain DateTime and reads DateTime.MinValue when unset.
        /// </summary>
        private DateTime? _AlarmEndTime;
        private string _AlarmDescription;
        private string _AlarmDetails;
        private int _AlarmCount;
        /// <summary>
        /// Nullable, like the end time. A row can therefore carry an AlarmTime with no ServerTime.
        /// </summary>
        private DateTime? _ServerTime;
        private bool _Acknowledged;
        private string _Note;
        private bool _Blocked;
        private string _BlockedBy;
        private string _AcknowledgedBy;
        /// <summary>
        /// Nullable int: null is kept distinct from an error number of 0.
        /// </summary>
        private int? _ControllerErrorNumber;
        private string _AlarmCode;
        private string _AlarmTypeDescription;
        private string _AlarmTypeCode;
        private int _AreaID;
        private string _Severity;
        private string _color;

        private string _CreatedBy;
        private string _ClosedBy;
        /// <summary>
        /// Plain int, so a row with no work order reads 0 rather than null.
        /// </summary>
        private int _WorkOrder;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int ObjectID
        {
            get { return _ObjectID; }
            set { _ObjectID = value; }
        }
        public string Object
        {
            get { return _Object; }
            set { _Object = value; }
        }
        public string ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }
        public string DeviceDescription
        {
            get { return _DeviceDescription; }
            set { _DeviceDescription = value; }
        }
        public string AnvCode
        {
            get { return _AnvCode; }
            set { _AnvCode = value; }
        }
        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
        public int AlarmInstanceId
        {
            get { return _AlarmInstanceId; }
            set { _AlarmInstanceId = value; }
        }
        /// <summary>
        /// Unlike AlarmEndTime, this is non-nullable. Unset, it reads DateTime.MinValue, and any
        /// comparison or sort by time places such rows first.
        /// </summary>
        public DateTime AlarmTime
        {
            get { return _AlarmTime; }
            set { _AlarmTime = value; }
        }
        public DateTime? AlarmEndTime
        {
            get { return _AlarmEndTime; }
            set { _AlarmEndTime = value; }
        }
        public string AlarmDescription
        {
            get { return _AlarmDescription; }
            set { _AlarmDescription = value; }
        }
        public string AlarmDetails
        {
            get { return _AlarmDetails; }
            set { _AlarmDetails = value; }
        }
        /// <summary>
        /// Stored exactly as given. Nothing here counts alarms or keeps this number in line with
        /// any list.
        /// </summary>
        public int AlarmCount
        {
            get { return _AlarmCount; }
            set { _AlarmCount = value; }
        }
        public DateTime? ServerTime
        {
            get { return _ServerTime; }
            set { _ServerTime = value; }
        }
        public bool Acknowledged
        {
            get { return _Acknowledged; }
            set { _Acknowledged = value; }
        }
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        public bool Blocked
        {
            get { return _Blocked; }
            set { _Blocked = value; }
        }
        public string BlockedBy
        {
            get { return _BlockedBy; }
            set { _BlockedBy = value; }
        }
        public string AcknowledgedBy
        {
            get { return _AcknowledgedBy; }
            set { _AcknowledgedBy = value; }
        }
        public int? ControllerErrorNumber
        {
            get { return _ControllerErrorNumber; }
            set { _ControllerErrorNumber = value; }
        }
        public string AlarmCode
        {
            get { return _AlarmCode; }
            set { _AlarmCode = value; }
        }
        public string AlarmTypeDescription
        {
            get { return _AlarmTypeDescription; }
            set { _AlarmTypeDescription = value; }
        }
        public string AlarmTypeCode
        {
            get { return _AlarmTypeCode; }
            set { _AlarmTypeCode = value; }
        }
        public int AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Severity
        {
            get { return _Severity; }
            set { _Severity = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        public string ClosedBy
        {
            get { return _ClosedBy; }
            set { _ClosedBy = value; }
        }
        public int WorkOrder
        {
            get { return _WorkOrder; }
            set { _WorkOrder = value; }
        }
    }

    #endregion class Alarm

    #region class AlarmList

    /// <summary>
    /// Container for Alarm rows. lstAlarms is created with the object, so a new AlarmList always
    /// starts with an empty, non-null list. RowCount is a separate number that only changes when
    /// assigned.
    /// </summary>
    public class AlarmList
    {
        /// <summary>
        /// Independent of lstAlarms.Count. Adding three alarms to a fresh AlarmList gives a list
        /// count of 3 while RowCount stays 0 until it is set.
        /// </summary>
        private int _rowCount;
        /// <summary>
        /// Public field rather than a property, so callers can add, remove or even replace the
        /// whole list object. If it is replaced with null, later reads of it will throw.
        /// </summary>
        public List<Alarm> lstAlarms = new List<Alarm>();

        public AlarmList()
        {
        }

        /// <summary>
        /// Plain read and write of the stored count. The getter never looks at the list.
        /// </summary>
        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class AlarmList

    #region class Controller

    /// <summary>
    /// Controller row with a status time, mode, plan and colour. StatusTime is non-nullable and
    /// reads DateTime.MinValue when unset. All other members are strings and read null when unset.
    /// </summary>
    public class Controller
    {
        private string _ID;
        private string _ControllerExternalCode;
        private string _ControllerType;
        private string _IntersectionDescription;
        /// <summary>
        /// Non-nullable, unlike StatusTime on the VbidUnit, VMS, Lpr, Serv and EnvironmentSensor
        /// rows.
        /// </summary>
        private DateTime _StatusTime;
        private string _ControllerStatusDescription;
        private string _OperativeMode;
        private string _Source;
        private string _PlanName;
        private string _ControllerCustomModeDescription;
        private string _color;

        public Controller()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string ControllerExternalCode
        {
            get { return _ControllerExternalCode; }
            set { _ControllerExternalCode = value; }
        }
        public string ControllerType
        {
            get { return _ControllerType; }
            set { _ControllerType = value; }
        }
        public string IntersectionDescription
        {
            get { return _IntersectionDescription; }
            set { _IntersectionDescription = value; }
        }
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public string ControllerStatusDescription
        {
            get { return _ControllerStatusDescription; }
            set { _ControllerStatusDescription = value; }
        }
        public string OperativeMode
        {
            get { return _OperativeMode; }
            set { _OperativeMode = value; }
        }
        public string Source
        {
            get { return _Source; }
            set { _Source = value; }
        }
        public string PlanName
        {
            get { return _PlanName; }
            set { _PlanName = value; }
        }
        public string ControllerCustomModeDescription
        {
            get { return _ControllerCustomModeDescription; }
            set { _ControllerCustomModeDescription = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class Controller

    #region class ControllerList

    /// <summary>
    /// Unlike the other list types, this one holds string-keyed dictionaries instead of Controller
    /// objects. Values must be read by key and cast from object, and a key that was never added
    /// throws KeyNotFoundException on indexer access.
    /// </summary>
    public class ControllerList
    {
        private int _rowCount;
        /// <summary>
        /// Each element is its own dictionary, so rows may carry different key sets. Nothing here
        /// enforces a common shape.
        /// </summary>
        public List<Dictionary<string, object>> lstControllers = new List<Dictionary<string, object>>();

        public ControllerList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class ControllerList

    #region class Detector

    /// <summary>
    /// Detector row that carries the external codes of a controller and a detection unit as plain
    /// strings. Nothing here links it to Controller or DetectionUnit objects. ID and ProgressID are
    /// separate strings, and setting one leaves the other unchanged.
    /// </summary>
    public class Detector
    {
        private string _ID;
        private string _progressID;
        private string _ExternalCode;
        private string _DetectorType;
        private string _ControllerExternalCode;
        private string _DetectionUnitExternalCode;
        private string _MaintenanceCode;
        private string _Road;
        /// <summary>
        /// Non-nullable: reads DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime _StatusTime;
        private string _StatusDescription;
        private string _color;

        public Detector()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string ProgressID
        {
            get { return _progressID; }
            set { _progressID = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
        public string DetectorType
        {
            get { return _DetectorType; }
            set { _DetectorType = value; }
        }
        public string ControllerExternalCode
        {
            get { return _ControllerExternalCode; }
            set { _ControllerExternalCode = value; }
        }
        public string DetectionUnitExternalCode
        {
            get { return _DetectionUnitExternalCode; }
            set { _DetectionUnitExternalCode = value; }
        }
        public string MaintenanceCode
        {
            get { return _MaintenanceCode; }
            set { _MaintenanceCode = value; }
        }
        public string Road
        {
            get { return _Road; }
            set { _Road = value; }
        }
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class Detector

    #region class DetectorList

    /// <summary>
    /// Detector container. Same rules as AlarmList: the list starts empty and non-null, and
    /// RowCount is set apart from the list's count.
    /// </summary>
    public class DetectorList
    {
        private int _rowCount;
        public List<Detector> lstDetectors = new List<Detector>();

        public DetectorList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class DetectorList

    #region class DetectionUnit

    /// <summary>
    /// Detection unit row. It has both ID and DetectionUnitID as separate strings, a nullable
    /// StatusID, and an AreaID held as a string, whereas the Alarm, Camera, VbidUnit, VMS, Lpr and
    /// EnvironmentSensor rows hold it as an int.
    /// </summary>
    public class DetectionUnit
    {
        private string _ID;
        private string _DetectionUnitID;
        private string _ExternalCode;
        private string _Model;
        private string _Description;
        private DateTime _StatusTime;
        private string _StatusDescription;
        /// <summary>
        /// Nullable, so a unit can have a status description with no numeric status, or the
        /// reverse.
        /// </summary>
        private int? _StatusID;
        /// <summary>
        /// String here, so comparing it with the int AreaID of other row types needs a conversion.
        /// A value that is not numeric will fail int.Parse.
        /// </summary>
        private string _AreaID;
        private string _color;

        public DetectionUnit()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string DetectionUnitID
        {
            get { return _DetectionUnitID; }
            set { _DetectionUnitID = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        /// <summary>
        /// The property name is Status, but it reads and writes _StatusDescription. Code that binds
        /// by property name must use "Status", not "StatusDescription".
        /// </summary>
        public string Status
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }
        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }
        public string AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class DetectionUnit

    #region class DetectionUnitList

    /// <summary>
    /// DetectionUnit container. The list and RowCount are independent, as in AlarmList.
    /// </summary>
    public class DetectionUnitList
    {
        private int _rowCount;
        public List<DetectionUnit> lstDetectionUnits = new List<DetectionUnit>();

        public DetectionUnitList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class DetectionUnitList

    #region class RoadsideUnit

    /// <summary>
    /// Roadside unit row with status fields and restart fields. StatusTime is required-typed and
    /// reads DateTime.MinValue when unset. RestartTime is nullable, so a row with no restart can
    /// leave it null while RestartID and RestartDescription stay null too.
    /// </summary>
    public class RoadsideUnit
    {
        private string _ID;
        private string _ExternalCode;
        private string _IntersectionDescription;
        private string _RoadsideUnitTypeName;
        private DateTime _StatusTime;
        private string _RoadsideUnitStatusDescription;
        private string _RestartID;
        private string _RestartDescription;
        /// <summary>
        /// Nullable, unlike StatusTime above.
        /// </summary>
        private DateTime? _RestartTime;
        private string _RoadsideUnitPlanName;
        private string _color;

        public RoadsideUnit()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
        public string IntersectionDescription
        {
            get { return _IntersectionDescription; }
            set { _IntersectionDescription = value; }
        }
        public string RoadsideUnitTypeName
        {
            get { return _RoadsideUnitTypeName; }
            set { _RoadsideUnitTypeName = value; }
        }
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public string RoadsideUnitStatusDescription
        {
            get { return _RoadsideUnitStatusDescription; }
            set { _RoadsideUnitStatusDescription = value; }
        }
        public string RestartID
        {
            get { return _RestartID; }
            set { _RestartID = value; }
        }
        public string RestartDescription
        {
            get { return _RestartDescription; }
            set { _RestartDescription = value; }
        }
        public DateTime? RestartTime
        {
            get { return _RestartTime; }
            set { _RestartTime = value; }
        }
        public string RoadsideUnitPlanName
        {
            get { return _RoadsideUnitPlanName; }
            set { _RoadsideUnitPlanName = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class RoadsideUnit

    #region class RoadsideUnitList

    /// <summary>
    /// RoadsideUnit container with the same list and RowCount rules as the other list types.
    /// </summary>
    public class RoadsideUnitList
    {
        private int _rowCount;
        public List<RoadsideUnit> lstRoadsideUnits = new List<RoadsideUnit>();

        public RoadsideUnitList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class RoadsideUnitList

    /// <summary>
    /// Container for AccumulatedAlarmItem rows. Its list field is named lst rather than following
    /// the lstX pattern of the other list types. It is created empty and non-null, and RowCount is
    /// independent of lst.Count.
    /// </summary>
    public class AccumulatedAlarmsList
    {
        private int _rowCount;
        /// <summary>
        /// Public field, so it can be replaced or set to null by callers, like the other list
        /// fields.
        /// </summary>
        public List<AccumulatedAlarmItem> lst = new List<AccumulatedAlarmItem>();

        public AccumulatedAlarmsList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    /// <summary>
    /// One aggregated row per device and alarm, holding two integer totals alongside descriptive
    /// strings. It has no constructor, so the default one applies and every field starts at its
    /// default.
    /// </summary>
    public class AccumulatedAlarmItem
    {
        private string _id;
        private string _deviceCode;

        private string _deviceDescription;

        private string _alarmCode;

        private string _alarmDescription;

        private string _alarmTypeDescription;

        /// <summary>
        /// Plain int with no unit fixed by this code. Values larger than int.MaxValue cannot be
        /// stored, and assigning from a long needs an explicit cast that can wrap around.
        /// </summary>
        private int _totalTime;

        /// <summary>
        /// Plain int total. It defaults to 0, and nothing here adds to it or checks it against
        /// other rows.
        /// </summary>
        private int _alarmCount;

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DeviceCode
        {
            get { return _deviceCode; }
            set { _deviceCode = value; }
        }

        public string DeviceDescription
        {
            get { return _deviceDescription; }
            set { _deviceDescription = value; }
        }

        public string AlarmCode
        {
            get { return _alarmCode; }
            set { _alarmCode = value; }
        }

        public string AlarmDescription
        {
            get { return _alarmDescription; }
            set { _alarmDescription = value; }
        }

        public string AlarmTypeDescription
        {
            get { return _alarmTypeDescription; }
            set { _alarmTypeDescription = value; }
        }

        public int TotalTime
        {
            get { return _totalTime; }
            set { _totalTime = value; }
        }

        public int AlarmCount
        {
            get { return _alarmCount; }
            set { _alarmCount = value; }
        }
    }

    #region class Camera

    /// <summary>
    /// Camera row with separate string ID and CameraID, a PTZ flag, and integer type and status
    /// ids. CameraStatusID is a non-nullable int here, so an unknown status reads 0, whereas
    /// VbidUnit, VMS and Lpr use nullable status ids.
    /// </summary>
    public class Camera
    {
        private string _ID;
        private string _cameraID;
        private string _Snapshot;
        private string _CameraDescription;
        private string _CameraExternalCode;
        private string _GuiID;
        private bool _CameraPtz;
        private int _CameraTypeID;
        private string _CameraType;
        private int _CameraStatusID;
        private string _CameraStatusDescription;
        /// <summary>
        /// Both StatusTime and LastUpdateTime are non-nullable and read DateTime.MinValue when
        /// unset, so nothing here marks a missing time.
        /// </summary>
        private DateTime _StatusTime;
        /// <summary>
        /// Independent of StatusTime. Setting one never updates the other.
        /// </summary>
        private DateTime _LastUpdateTime;
        private int _AreaID;
        private string _color;

        public Camera()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }
        public string Snapshot { get; set; }
        public string CameraDescription
        {
            get { return _CameraDescription; }
            set { _CameraDescription = value; }
        }
        public string CameraExternalCode
        {
            get { return _CameraExternalCode; }
            set { _CameraExternalCode = value; }
        }
        public string GuiID
        {
            get { return _GuiID; }
            set { _GuiID = value; }
        }
        public bool CameraPtz
        {
            get { return _CameraPtz; }
            set { _CameraPtz = value; }
        }
        public int CameraTypeID
        {
            get { return _CameraTypeID; }
            set { _CameraTypeID = value; }
        }
        public string CameraType
        {
            get { return _CameraType; }
            set { _CameraType = value; }
        }
        public int CameraStatusID
        {
            get { return _CameraStatusID; }
            set { _CameraStatusID = value; }
        }
        public string CameraStatusDescription
        {
            get { return _CameraStatusDescription; }
            set { _CameraStatusDescription = value; }
        }
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public DateTime LastUpdateTime
        {
            get { return _LastUpdateTime; }
            set { _LastUpdateTime = value; }
        }
        public int AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class Camera

    #region class CameraList

    /// <summary>
    /// Camera container. lstCameras starts empty and non-null, and RowCount is separate from its
    /// count.
    /// </summary>
    public class CameraList
    {
        private int _rowCount;
        public List<Camera> lstCameras = new List<Camera>();

        public CameraList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class CameraList

    #region class VbidUnit

    /// <summary>
    /// VbidUnit row. It mirrors the Camera row's shape but uses a nullable status id and a nullable
    /// status time, so both can be left null for a unit with no reported status.
    /// </summary>
    public class VbidUnit
    {
        private string _ID;
        private string _VbidUnitID;
        private string _VbidUnitDescription;
        private string _VbidUnitExternalCode;
        private string _GuiID;
        private int _VbidUnitTypeID;
        private string _VbidUnitType;
        /// <summary>
        /// Nullable: null is distinct from status id 0.
        /// </summary>
        private int? _VbidUnitStatusID;
        private string _VbidUnitStatusDescription;
        /// <summary>
        /// Nullable, unlike the Camera and Controller status times.
        /// </summary>
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;

        public VbidUnit()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string VbidUnitID
        {
            get { return _VbidUnitID; }
            set { _VbidUnitID = value; }
        }
        public string VbidUnitDescription
        {
            get { return _VbidUnitDescription; }
            set { _VbidUnitDescription = value; }
        }
        public string VbidUnitExternalCode
        {
            get { return _VbidUnitExternalCode; }
            set { _VbidUnitExternalCode = value; }
        }
        public string GuiID
        {
            get { return _GuiID; }
            set { _GuiID = value; }
        }
        public int VbidUnitTypeID
        {
            get { return _VbidUnitTypeID; }
            set { _VbidUnitTypeID = value; }
        }
        public string VbidUnitType
        {
            get { return _VbidUnitType; }
            set { _VbidUnitType = value; }
        }
        public int? VbidUnitStatusID
        {
            get { return _VbidUnitStatusID; }
            set { _VbidUnitStatusID = value; }
        }
        public string VbidUnitStatusDescription
        {
            get { return _VbidUnitStatusDescription; }
            set { _VbidUnitStatusDescription = value; }
        }
        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public int AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class VbidUnit

    #region class VbidUnitList

    /// <summary>
    /// VbidUnit container with the same independent RowCount rule.
    /// </summary>
    public class VbidUnitList
    {
        private int _rowCount;
        public List<VbidUnit> lstVbidUnits = new List<VbidUnit>();

        public VbidUnitList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class VbidUnitList

    #region class VMS

    /// <summary>
    /// VMS row. It has a string ID plus a string VariableMessageSignID, integer type and area ids,
    /// a nullable status id and time, and a free-text message content string.
    /// </summary>
    public class VMS
    {
        private string _ID;
        private string _VariableMessageSignID;
        private string _VmsDescription;
        private string _Snapshot;
        private string _VmsExternalCode;
        private int _VariableMessageSignTypeID;
        private string _VmsTypeName;
        private int? _VariableMessageSignStatusID;
        private string _VmsStatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;
        /// <summary>
        /// Stored as given, with no length limit or encoding applied in this class.
        /// </summary>
        private string _messageContent;

        public VMS()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string VariableMessageSignID
        {
            get { return _VariableMessageSignID; }
            set { _VariableMessageSignID = value; }
        }
        public string VmsDescription
        {
            get { return _VmsDescription; }
            set { _VmsDescription = value; }
        }
        public string Snapshot { get; set; }
        public string VmsExternalCode
        {
            get { return _VmsExternalCode; }
            set { _VmsExternalCode = value; }
        }
        public int VariableMessageSignTypeID
        {
            get { return _VariableMessageSignTypeID; }
            set { _VariableMessageSignTypeID = value; }
        }
        public string VmsTypeName
        {
            get { return _VmsTypeName; }
            set { _VmsTypeName = value; }
        }
        public int? VariableMessageSignStatusID
        {
            get { return _VariableMessageSignStatusID; }
            set { _VariableMessageSignStatusID = value; }
        }
        public string VmsStatusDescription
        {
            get { return _VmsStatusDescription; }
            set { _VmsStatusDescription = value; }
        }
        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public int AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
        public string MessageContent
        {
            get { return _messageContent; }
            set { _messageContent = value; }
        }
    }

    #endregion class VMS

    #region class VMSList

    /// <summary>
    /// VMS container. lstVMS starts empty, and RowCount must be set separately.
    /// </summary>
    public class VMSList
    {
        private int _rowCount;
        public List<VMS> lstVMS = new List<VMS>();

        public VMSList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class VMSList

    #region class LPR

    /// <summary>
    /// Lpr row, with the same field layout as VbidUnit: a nullable status id and time, int type and
    /// area ids, and a colour string.
    /// </summary>
    public class Lpr
    {
        private string _ID;
        private string _LprUnitID;
        private string _LprUnitDescription;
        private string _LprUnitExternalCode;
        private string _GuiID;
        private int _LprUnitTypeID;
        private string _LprUnitTypeName;
        private int? _LprUnitStatusID;
        private string _LprUnitStatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;

        public Lpr()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string LprUnitID
        {
            get { return _LprUnitID; }
            set { _LprUnitID = value; }
        }
        public string LprUnitDescription
        {
            get { return _LprUnitDescription; }
            set { _LprUnitDescription = value; }
        }
        public string LprUnitExternalCode
        {
            get { return _LprUnitExternalCode; }
            set { _LprUnitExternalCode = value; }
        }
        public string GuiID
        {
            get { return _GuiID; }
            set { _GuiID = value; }
        }
        public int LprUnitTypeID
        {
            get { return _LprUnitTypeID; }
            set { _LprUnitTypeID = value; }
        }
        public string LprUnitTypeName
        {
            get { return _LprUnitTypeName; }
            set { _LprUnitTypeName = value; }
        }
        public int? LprUnitStatusID
        {
            get { return _LprUnitStatusID; }
            set { _LprUnitStatusID = value; }
        }
        public string LprUnitStatusDescription
        {
            get { return _LprUnitStatusDescription; }
            set { _LprUnitStatusDescription = value; }
        }
        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public int AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class LPR

    #region class LPRList

    /// <summary>
    /// Lpr container. lstLprs starts empty and non-null, and RowCount is independent.
    /// </summary>
    public class LprList
    {
        private int _rowCount;
        public List<Lpr> lstLprs = new List<Lpr>();

        public LprList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class LPRList

    #region class Serv

    /// <summary>
    /// Serv row, describing a software module on a workstation: name, executable name, version,
    /// optional port, status id and time, plus the workstation's name and description. It has no
    /// Color or AreaID properties, so code that reads those from every row type cannot apply to it.
    /// </summary>
    public class Serv
    {
        private string _ID;
        private string _SoftwareModuleID;
        private string _WorkstationID;
        private string _Name;
        private string _ExeName;
        private string _Version;
        /// <summary>
        /// Nullable Int32: null is kept apart from port 0. Nothing here checks that a value lies
        /// within 0 to 65535.
        /// </summary>
        private Int32? _TCP_port;
        private DateTime? _StatusTime;
        /// <summary>
        /// Nullable numeric status. Only the int is stored here, with no matching status
        /// description field.
        /// </summary>
        private Int32? _SoftwareStatusID;
        private string _Description;
        private string _WorkstationName;
        private string _WorkstationDescription;

        public Serv()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string SoftwareModuleID
        {
            get { return _SoftwareModuleID; }
            set { _SoftwareModuleID = value; }
        }

        public string WorkstationID
        {
            get { return _WorkstationID; }
            set { _WorkstationID = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string ExeName
        {
            get { return _ExeName; }
            set { _ExeName = value; }
        }

        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public Int32? TCP_port
        {
            get { return _TCP_port; }
            set { _TCP_port = value; }
        }

        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }

        public Int32? SoftwareStatusID
        {
            get { return _SoftwareStatusID; }
            set { _SoftwareStatusID = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string WorkstationName
        {
            get { return _WorkstationName; }
            set { _WorkstationName = value; }
        }

        public string WorkstationDescription
        {
            get { return _WorkstationDescription; }
            set { _WorkstationDescription = value; }
        }
    }

    #endregion class Serv

    #region class ServList

    /// <summary>
    /// Serv container. lstServ starts empty, and RowCount is not derived from it.
    /// </summary>
    public class ServList
    {
        private int _rowCount;
        public List<Serv> lstServ = new List<Serv>();

        public ServList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class ServList

    #region class EnvironmentSensor

    /// <summary>
    /// Environment sensor row, with nullable type and status ids, a nullable status time, an int
    /// AreaID and a colour string. DeviceID and ID are separate strings.
    /// </summary>
    public class EnvironmentSensor
    {
        private string _ID;
        private string _DeviceID;
        private string _Description;
        private string _ExternalCode;
        private string _GUID;
        private int? _TypeID;
        private string _TypeName;
        private int? _StatusID;
        private string _StatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;

        public EnvironmentSensor()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
        /// <summary>
        /// Held as a plain string. No GUID format is checked or parsed here.
        /// </summary>
        public string GUID
        {
            get { return this._GUID; }
            set { this._GUID = value; }
        }
        public int? TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }
        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }
        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }
        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
        public int AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }

    #endregion class EnvironmentSensor

    #region class EnvironmentSensorList

    /// <summary>
    /// EnvironmentSensor container with the usual independent list and RowCount.
    /// </summary>
    public class EnvironmentSensorList
    {
        private int _rowCount;
        public List<EnvironmentSensor> lstEnvironmentSensors = new List<EnvironmentSensor>();

        public EnvironmentSensorList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class EnvironmentSensorList

    #region class Adapter

    /// <summary>
    /// Adapter row, with the same identity and status fields as EnvironmentSensor but without
    /// AreaID or Color. Code that filters by area or colours rows has nothing to read on this type.
    /// </summary>
    public class Adapter
    {
        private string _ID;
        private string _DeviceID;
        private string _Description;
        private string _ExternalCode;
        private string _GUID;
        private int? _TypeID;
        private string _TypeName;
        private int? _StatusID;
        private string _StatusDescription;
        private DateTime? _StatusTime;

        public Adapter()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
        public string GUID
        {
            get { return this._GUID; }
            set { this._GUID = value; }
        }
        public int? TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }
        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }
        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }
        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }
    }

    #endregion class Adapter

    #region class AdapterList

    /// <summary>
    /// Adapter container. lstAdapters starts empty and non-null, and RowCount is independent of its
    /// count.
    /// </summary>
    public class AdapterList
    {
        private int _rowCount;
        public List<Adapter> lstAdapters = new List<Adapter>();

        public AdapterList()
        {
        }

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }
    }

    #endregion class AdapterList

    #region class ParkingHouse

    public partial class ParkingHouse
    {
        /// <summary>
        /// Of these fields, only ID, DeviceID, Description and ExternalCode have properties below.
        /// The rest are reachable only from code inside ParkingHouse.
        /// </summary>
        private string _ID;
        private string _DeviceID;
        private string _Description;
        private string _ExternalCode;
        private string _GUID;
        private int? _TypeID;
        private string _TypeName;
        private int? _StatusID;
        private string _StatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;

        /// <summary>
        /// Parameterless constructor that sets nothing, so every field starts at its default until
        /// assigned.
        /// </summary>
        public ParkingHouse()
        {
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }
    }

    #endregion class ParkingHouse
}

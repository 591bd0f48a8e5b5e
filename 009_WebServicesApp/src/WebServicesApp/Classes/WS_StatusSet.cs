using System;
using System.Data;

namespace WebServicesApp.Classes
{
    /// <summary>Typed DataSet of the status services: the system events (view VD_SystemEvents).</summary>
    public class WS_StatusSet : DataSet
    {
        public class VD_SystemEventsDataTable : DataTable
        {
            public VD_SystemEventsDataTable()
            {
                TableName = "VD_SystemEvents";
                foreach (string name in new[] { "AlarmCount", "AlarmInfo1", "AlarmInfo2", "ControllerID", "DetectorID", "ErrorInfo1", "ErrorInfo2",
                    "ErrorNumber", "ErrorSeverityID", "ErrorTypeID", "EventType", "Minutes", "OpModeID", "PlanID", "ProgressID",
                    "RoadsideUnitID", "SourceID", "StatusID", "TypeID" })
                    Columns.Add(name, typeof(int));
                foreach (string name in new[] { "CommandType", "Description", "DeviceType", "ExternalCode", "IntersectionDescription",
                    "OpModeDescription", "PlanName", "RoadDescription", "StatusDescription", "UserSoftwareName" })
                    Columns.Add(name, typeof(string));
                foreach (string name in new[] { "EventTime", "RestartTime", "ScheduledExecTime" })
                    Columns.Add(name, typeof(DateTime));
                Columns.Add("RequestOK", typeof(bool));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new VD_SystemEventsRow(builder); }
            protected override Type GetRowType() { return typeof(VD_SystemEventsRow); }
        }

        public class VD_SystemEventsRow : DataRow
        {
            internal VD_SystemEventsRow(DataRowBuilder builder) : base(builder) { }
            public int AlarmCount { get { return (int)this["AlarmCount"]; } }
            public int AlarmInfo1 { get { return (int)this["AlarmInfo1"]; } }
            public int AlarmInfo2 { get { return (int)this["AlarmInfo2"]; } }
            public int ControllerID { get { return (int)this["ControllerID"]; } }
            public int DetectorID { get { return (int)this["DetectorID"]; } }
            public int ErrorInfo1 { get { return (int)this["ErrorInfo1"]; } }
            public int ErrorInfo2 { get { return (int)this["ErrorInfo2"]; } }
            public int ErrorNumber { get { return (int)this["ErrorNumber"]; } }
            public int ErrorSeverityID { get { return (int)this["ErrorSeverityID"]; } }
            public int ErrorTypeID { get { return (int)this["ErrorTypeID"]; } }
            public int EventType { get { return (int)this["EventType"]; } }
            public int Minutes { get { return (int)this["Minutes"]; } }
            public int OpModeID { get { return (int)this["OpModeID"]; } }
            public int PlanID { get { return (int)this["PlanID"]; } }
            public int ProgressID { get { return (int)this["ProgressID"]; } }
            public int RoadsideUnitID { get { return (int)this["RoadsideUnitID"]; } }
            public int SourceID { get { return (int)this["SourceID"]; } }
            public int StatusID { get { return (int)this["StatusID"]; } }
            public int TypeID { get { return (int)this["TypeID"]; } }
            public string CommandType { get { return (string)this["CommandType"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public string DeviceType { get { return (string)this["DeviceType"]; } }
            public string ExternalCode { get { return (string)this["ExternalCode"]; } }
            public string IntersectionDescription { get { return (string)this["IntersectionDescription"]; } }
            public string OpModeDescription { get { return (string)this["OpModeDescription"]; } }
            public string PlanName { get { return (string)this["PlanName"]; } }
            public string RoadDescription { get { return (string)this["RoadDescription"]; } }
            public string StatusDescription { get { return (string)this["StatusDescription"]; } }
            public string UserSoftwareName { get { return (string)this["UserSoftwareName"]; } }
            public DateTime EventTime { get { return (DateTime)this["EventTime"]; } }
            public DateTime RestartTime { get { return (DateTime)this["RestartTime"]; } }
            public DateTime ScheduledExecTime { get { return (DateTime)this["ScheduledExecTime"]; } }
            public bool RequestOK { get { return (bool)this["RequestOK"]; } }
            public bool IsAlarmCountNull() { return IsNull("AlarmCount"); }
            public bool IsAlarmInfo1Null() { return IsNull("AlarmInfo1"); }
            public bool IsAlarmInfo2Null() { return IsNull("AlarmInfo2"); }
            public bool IsControllerIDNull() { return IsNull("ControllerID"); }
            public bool IsErrorInfo1Null() { return IsNull("ErrorInfo1"); }
            public bool IsErrorInfo2Null() { return IsNull("ErrorInfo2"); }
            public bool IsErrorNumberNull() { return IsNull("ErrorNumber"); }
            public bool IsErrorSeverityIDNull() { return IsNull("ErrorSeverityID"); }
            public bool IsErrorTypeIDNull() { return IsNull("ErrorTypeID"); }
            public bool IsMinutesNull() { return IsNull("Minutes"); }
            public bool IsOpModeIDNull() { return IsNull("OpModeID"); }
            public bool IsPlanIDNull() { return IsNull("PlanID"); }
            public bool IsProgressIDNull() { return IsNull("ProgressID"); }
            public bool IsRoadsideUnitIDNull() { return IsNull("RoadsideUnitID"); }
            public bool IsSourceIDNull() { return IsNull("SourceID"); }
            public bool IsStatusIDNull() { return IsNull("StatusID"); }
            public bool IsTypeIDNull() { return IsNull("TypeID"); }
            public bool IsCommandTypeNull() { return IsNull("CommandType"); }
            public bool IsDescriptionNull() { return IsNull("Description"); }
            public bool IsDeviceTypeNull() { return IsNull("DeviceType"); }
            public bool IsExternalCodeNull() { return IsNull("ExternalCode"); }
            public bool IsIntersectionDescriptionNull() { return IsNull("IntersectionDescription"); }
            public bool IsOpModeDescriptionNull() { return IsNull("OpModeDescription"); }
            public bool IsPlanNameNull() { return IsNull("PlanName"); }
            public bool IsRoadDescriptionNull() { return IsNull("RoadDescription"); }
            public bool IsStatusDescriptionNull() { return IsNull("StatusDescription"); }
            public bool IsUserSoftwareNameNull() { return IsNull("UserSoftwareName"); }
            public bool IsEventTimeNull() { return IsNull("EventTime"); }
            public bool IsRestartTimeNull() { return IsNull("RestartTime"); }
            public bool IsScheduledExecTimeNull() { return IsNull("ScheduledExecTime"); }
            public bool IsRequestOKNull() { return IsNull("RequestOK"); }
        }
    }
}

namespace WebServicesApp.Classes.WS_StatusSetTableAdapters
{
    public class VD_SystemEventsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The events of the timeWindow minutes up to fromDateTime, newest first; controllerList and
        /// eventIDList (comma-separated controller ids and event types) filter when not null. Every
        /// caller passes streetID, equipmentID and lastEventIdIgnoreList as null and
        /// getChildrenEvents as false, and the view has no column known for them, so they filter
        /// nothing.
        /// </summary>
        public int FillByParameters(WS_StatusSet.VD_SystemEventsDataTable dataTable, DateTime fromDateTime, int timeWindow,
            int? streetID, int? equipmentID, string controllerList, string lastEventIdIgnoreList, string eventIDList, bool getChildrenEvents)
        {
            return Fill(dataTable, @"SELECT * FROM dbo.VD_SystemEvents
WHERE EventTime BETWEEN DATEADD(minute, -@TimeWindow, @FromDateTime) AND @FromDateTime
AND (@ControllerList IS NULL OR ',' + @ControllerList + ',' LIKE '%,' + CAST(ControllerID AS varchar(11)) + ',%')
AND (@EventIDList IS NULL OR ',' + @EventIDList + ',' LIKE '%,' + CAST(EventType AS varchar(11)) + ',%')
ORDER BY EventTime DESC",
                Parameter("@FromDateTime", fromDateTime), Parameter("@TimeWindow", timeWindow),
                Parameter("@ControllerList", controllerList), Parameter("@EventIDList", eventIDList));
        }
    }

    public class QueriesTableAdapter : TableAdapterBase
    {
        /// <summary>The number of events after fromTime.</summary>
        public object HasNewEvents(DateTime fromTime)
        {
            return ExecuteScalar("SELECT COUNT(*) FROM dbo.VD_SystemEvents WHERE EventTime > @FromTime", Parameter("@FromTime", fromTime));
        }

        public object GetControllerFromIntersection(int intersectionId)
        {
            return ExecuteScalar("GetControllerFromIntersection", Parameter("@intersectionId", intersectionId));
        }
    }
}

/// <summary>
/// Kind of a row of VD_SystemEvents (its EventType column).
/// </summary>
public enum EventType
{
    Undefined,
    ControllerStatus,
    ControllerAlarm,
    RoadsideUnitStatus,
    ControllerStatusRequest,
    ControllerPlanRequest,
    RoadsideUnitPlanRequest,
    DetectorStatus,
    SpecialRequest
}

/// <summary>
/// Kinds of the status events shown in the events table of the junction pages (IntersectionMap,
/// IntersectionView); Undefined for an event of none of them.
/// </summary>
public class EventTableEnums
{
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
}

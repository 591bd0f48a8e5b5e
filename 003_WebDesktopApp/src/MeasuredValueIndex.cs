/// <summary>
/// The measure type ids of the traffic data (nMeasureType / MeasureTypeId of the traffic data
/// service): detector and station measures 0-4 and 7, movement measures 16, 17, 19 and 36, stages
/// 18, green split 37, arc travel time 38 and density 39 (the ids WestPanelExtendedHandler sends for
/// the arc measures). The parking occupancy id is not given anywhere in the code.
/// </summary>
public enum MeasuredValueIndex
{
    IIntensity = 0,
    ISpeed = 1,
    IOccupancy = 2,
    IHeadway = 3,
    IGap = 4,
    ICount = 7,
    IQueuesMaximum = 16,
    ISaturationFlows = 17,
    IStages = 18,
    IQueuesStopsMaxBetweenCycles = 19,
    IParkingOccupancy = 23,
    ICapacity = 36,
    IGreenSplit = 37,
    ITravelTime = 38,
    IDensity = 39
}

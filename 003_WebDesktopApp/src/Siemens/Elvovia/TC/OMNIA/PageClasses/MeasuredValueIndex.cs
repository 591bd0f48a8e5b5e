namespace Siemens.Elvovia.TC.OMNIA.PageClasses
{
    /// <summary>
    /// Traffic measure types, by the ids the traffic-data services take as dataType: detector and
    /// station measures 0-4 and 7, movement measures 16, 17, 19 and 36 (capacity), stage 18,
    /// signal-group green split 37, arc and path travel time 38 and density 39.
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
        ICapacity = 36,
        IGreenSplit = 37,
        ITravelTime = 38,
        IDensity = 39,
        IParkingOccupancy = 40
    }
}

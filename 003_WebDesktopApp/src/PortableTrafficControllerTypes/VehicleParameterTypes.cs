namespace PortableTrafficControllerTypes
{
  /// <summary>
  /// Groups of the vehicle parameters (column vehicleParameterGroupId): the System group goes on the
  /// base tab of VehicleManagement, PerformanceAndActivity on its own Parameters tab.
  /// </summary>
  public enum enVehicleParameterGroup
  {
    System = 1,
    PerformanceAndActivity = 2
  }

  /// <summary>
  /// Kinds of a vehicle parameter value (column ParameterTypeID): a text, a date, or an image
  /// given as "file|..." parts.
  /// </summary>
  public enum enParameterType
  {
    String = 1,
    Date = 2,
    Image = 3
  }
}

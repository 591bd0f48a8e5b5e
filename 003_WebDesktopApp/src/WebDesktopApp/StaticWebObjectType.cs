namespace WebDesktopApp
{
  /// <summary>
  /// Object type ids of the west-panel tree nodes and context actions ("objecttypeid"). They are the
  /// ObjectTypes ids the services and OmniaLayerItem.ITEM_TYPE use (controller 3, detection unit 12,
  /// VMS 15, camera 16, environment sensor 23, LPR unit 24, path 37), so "locate" + id finds the map
  /// item of the same type.
  /// </summary>
  public enum StaticWebObjectType
  {
    SITE = 1,
    ROADSIDEUNIT = 2,
    INTERSECTION = 3,
    MOVEMENT = 6,
    SIGNAL_GROUP = 8,
    MEASUREMENT_STATION = 10,
    DETECTOR = 11,
    DETECTION_UNIT = 12,
    VMS = 15,
    CAMERA = 16,
    PARKINGHOUSE = 17,
    PARKINGSIGN = 21,
    ENVIROMENTSENSORS = 23,
    LPRUNIT = 24,
    VEHICLE = 25,
    LOGS = 27,
    ROUTE = 28,
    SECTOR = 29,
    SEGMENT = 30,
    ARC = 35,
    PATH = 37,
    TUNNEL = 39
  }
}

/// <summary>
/// The size of a dashboard item on the desktop (column "Type" of the UI dashboard items).
/// </summary>
public enum DashboardItemType
{
    FullSize = 1,
    HalfSize = 2
}

/// <summary>
/// Map server types as stored in OmniaSettings["MAP_SERVER_TYPE"]; WM is the web-mercator map,
/// the default type 4.
/// </summary>
public enum OmniaMapType
{
    WM = 4
}

/// <summary>
/// How a user receives the files they export (User._intFileExport): MAIL sends them by e-mail.
/// </summary>
public enum USERREQUESTFILEEXPORT
{
    MAIL = 2
}

/// <summary>
/// The kind of a node of the logical nodes tree (TreeElement).
/// </summary>
public enum ElementType
{
    LogicalNode,
    DetectionUnit
}

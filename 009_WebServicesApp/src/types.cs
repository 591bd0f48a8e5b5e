/// <summary>
/// Module types of a VMS style (S_VMS_STYLEMODULES.typeId).
/// </summary>
public enum types
{
    GRAPHICALSIGN,
    ICON,
    TEXT,
    BACKGROUND,
    DYNCHAR
}

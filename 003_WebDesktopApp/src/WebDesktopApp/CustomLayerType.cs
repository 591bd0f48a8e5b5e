namespace WebDesktopApp
{
    /// <summary>
    /// Area types of the custom map layers, as the AreaType column of the walkable areas holds them.
    /// Zone: the traffic-control areas that group the intersection controllers (area type 1, as in
    /// WestPanelExtendedHandler).
    /// </summary>
    public enum CustomLayerType
    {
        Zone = 1
    }
}

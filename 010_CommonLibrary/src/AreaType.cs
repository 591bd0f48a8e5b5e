namespace CommonLibrary {
    /// <summary>
    /// Values of the Areas.AreaType column: 1 is a plain (traffic-control) area, the one the area
    /// trees are built from.
    /// </summary>
    public enum AreaType {
        Area = 1
    }
}

namespace WebDesktopApp
{
  /// <summary>
  /// Corner of a map icon where MapViewGetIconFor draws the alarm sign (request parameter "p"; the
  /// layers send p=1 for VMS and p=3, with the wx/wy offsets, for cameras, units and vehicles).
  /// </summary>
  public enum IconPosition
  {
    LeftTop = 1,
    RightTop = 3
  }
}

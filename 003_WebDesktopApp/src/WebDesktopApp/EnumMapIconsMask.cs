using System;

namespace WebDesktopApp
{
  /// <summary>
  /// Bits of the "MapIconsMask" system parameter: the object types whose map markers are drawn as
  /// icons (MapClusterIconGenerator.IsIconView).
  /// </summary>
  [Flags]
  public enum EnumMapIconsMask : long
  {
    None = 0,
    Controllers = 1,
    Tunnels = 2
  }
}

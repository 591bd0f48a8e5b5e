/*
 * Plain property holder for an area id, an id, a Guid and a type text.
 */
using System;

public class AssetInfoDto
{
    public long AreaId { get; set; }
    public long Id { get; set; }

    public Guid Guid { get; set; }

    public string Type { get; set; }
}

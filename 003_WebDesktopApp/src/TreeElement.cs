/*
 * Describes a tree node carrying node, zone and unit identifiers, with leaf status derived from
 * its children.
 */
using System;
using System.Web;

class TreeElement
{
    public int IdLogicalnode { get; set; }
    public ElementType elementType { get; set; }
    public String description { get; set; }
    public int idZone { get; set; }
    public string dUnitGUID { get; set; }
    
    /// <summary>
    /// True when children is null or has zero elements. It is computed on each read, so it cannot
    /// drift from children.
    /// </summary>
    public Boolean leaf {
        get {
            return children == null || children.Length == 0;
        }
    }

    public TreeElement[] children { get; set; } 
}

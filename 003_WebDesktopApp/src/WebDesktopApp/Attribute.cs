/*
 * Holds data shapes for attributes and arcs. NAttribute carries an attribute's identity,
 * descriptive text, default format, current value with its description, type, subtype and unit
 * ids, and a saved flag. ArcInfo pairs an id with a lanes string.
 */
using CommonLibrary;
using TrafficEventManagerClient.Dto;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for Attribute
    /// </summary>
    public class NAttribute
    {
        public int idAttribute { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int HasEnumValue { get; set; }
        public string DefaultFormat { get; set; }
        public string Value { get; set; }
        public string ValueDescription { get; set; }
        public int idType { get; set; }
        public int idSubType { get; set; }
        public int idUnit { get; set; }
        public bool Saved { get; set; }
    }

    public class ArcInfo
    {
        public int Id { get; set; }
        public string Lanes { get; set; }
    }
}

/*
 * Holds one event's map data as settable properties with no logic: ids, status, source, coordinate
 * system text with x and y, user, assignee, optional time ranges and descriptive texts.
 */
using System;

public class MapEventDto
{
       
    public string eventCode { get; set; }
    public DateTime inputTime { get; set;}
    /// <summary>
    /// The @ prefix allows the C# keyword as a name; the property itself is called readonly.
    /// </summary>
    public bool @readonly { get; set; }
    public int eventInstanceId { get; set; }
    public int eventTypeId { get; set; }
    public int eventSubtypeId { get; set; }
    public int valid { get; set; }
    /// <summary>
    /// Nullable, so an event may have no value here; the other ids are plain ints.
    /// </summary>
    public int? vmsEventId { get; set; }
    /// <summary>
    /// The status is a single character, not a string.
    /// </summary>
    public char status { get; set; }
    
    public string source { get; set; }
    public string srs { get; set; }
    public double x { get; set; }
    public double y { get; set; }
    public string userName { get; set; }
    public string Assignee { get; set; }
    public DateTime? startTime { get; set; }
    public DateTime? stopTime { get; set; }
    public DateTime? validFrom { get; set; }
    public DateTime? validTo { get; set; }
    public DateTime updateTime { get; set; }

    public int scheduled { get; set; }
    public string road_name { get; set; }
    public int severity { get; set; }
    public int planned { get; set; }
    public int expired { get; set; }
    public string itype { get; set; }
    public string typeDescr { get; set; }
    public string subtypeDescr { get; set; }
    public string eventTitle { get; set; }
	public int reliability { get; set; }
	public int assigneeId { get; set; }

}

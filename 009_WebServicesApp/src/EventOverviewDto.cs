/*
 * Holds one event's display data as settable properties with no logic: street and area texts,
 * coordinates, type and subtype names and ids, source, user, assignee, severity, title, notes and
 * four timestamps.
 */
using System;

public class EventOverviewDto
{
    public string StreetName { get; set; }
    public string EventArea { get; set; }
    public string IconName { get; set; }
    public string Type { get; set; }
    public string SubType { get; set; }
    /// <summary>
    /// Planned, Expired and valid are plain ints, and no range is enforced here.
    /// </summary>
    public int Planned { get; set; }
    public int Expired { get; set; }
    public string Source { get; set; }
    public string UserName { get; set; }
    public string Assignee { get; set; }
    public DateTime InsertDate { get; set; }
    /// <summary>
    /// Start and end dates are nullable, unlike the insert and update dates, so an event can lack
    /// them.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public DateTime UpdateDate { get; set; }
    public string Severity { get; set; }
    public int valid { get; set; }
    public string notes { get; set; }
    public string Code { get; set; }
    public double x { get; set; }
    public double y { get; set; }
    public int eventInstanceId { get; set; }
    public int eventTypeId { get; set; }
    public int eventSubtypeId { get; set; }
    public string mergedInto { get; set; }
    public string eventTitle { get; set; }
    public string eventThirdPartyAgency { get; set; }
    public string roadType { get; set; }
}

/*
 * Holds one event record as settable properties with no logic: event, type, source and status ids,
 * code, description, model, and event and status times.
 */
using System;

public class ActiveEventDto
{
    public int EventID { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
    public int EventTypeID { get; set; }
    public int EventSourceID { get; set; } 
    public DateTime EventTime { get; set; }
    public string Model { get; set; }
    public int EventStatusID { get; set; }
    public string Status { get; set; }
    public DateTime StatusTime { get; set; }
}

using System.Configuration;

/// <summary>
/// Settings the event pages hand to their scripts.
/// </summary>
public static class EventUtils
{
    /// <summary>
    /// The refresh period of the traffic events in milliseconds (TrafficEventRefresh, else
    /// EveryMapLayerRefresh, else 30000) as a script declaration.
    /// </summary>
    public static string GetConfig()
    {
        string refresh = ConfigurationManager.AppSettings["TrafficEventRefresh"]
            ?? ConfigurationManager.AppSettings["EveryMapLayerRefresh"]
            ?? "30000";
        return " var trafficEventRefresh = " + refresh + "; ";
    }
}

using System;
using System.Globalization;

/// <summary>
/// SQL pieces that the map and corridor queries put together for a time window: dFrom/dTo null
/// mean no lower bound and "now".
/// </summary>
public partial class WS_Configuration
{
    /// <summary>
    /// Declares and fills the table variable @tableSeverity (ObjectID, Severity) that the query it
    /// starts joins on: for each object of objectType ("Camera", "Controller", ...) the
    /// description of the highest severity among its alarms active at dTo and raised in the
    /// window. The alarm's own severity wins over the one the severity matrix gives.
    /// </summary>
    public string GetSeverityColors(string objectType, DateTime? dFrom, DateTime? dTo)
    {
        string alarms = objectType == "Controller"
            ? @"D_ControllerAlarms D
                INNER JOIN ControllerErrors A ON A.ControllerErrorID = D.ControllerErrorID
                INNER JOIN Controllers O ON O.ControllerID = D.ControllerID
                LEFT JOIN ControllerErrorTypes AT ON AT.ControllerErrorTypeID = A.ControllerErrorTypeID
                LEFT JOIN ErrorSeverity S ON S.ErrorSeverityID = A.ErrorSeverityID
                LEFT JOIN SeverityMatrix SM ON SM.ErrorSeverityID = AT.ErrorSeverityID AND SM.ObjectPriorityID = O.ObjectPriorityID"
            : string.Format(@"D_{0}Alarms D
                INNER JOIN {0}Alarms A ON A.{0}AlarmID = D.{0}AlarmID
                INNER JOIN {0}s O ON O.{0}ID = D.{0}ID
                LEFT JOIN {0}AlarmTypes AT ON AT.{0}AlarmTypeID = A.{0}AlarmTypeID
                LEFT JOIN ErrorSeverity S ON S.ErrorSeverityID = A.AlarmSeverityID
                LEFT JOIN SeverityMatrix SM ON SM.ErrorSeverityID = AT.AlarmSeverityID AND SM.ObjectPriorityID = O.ObjectPriorityID", objectType);

        return @"
            DECLARE @tableSeverity TABLE (ObjectID int PRIMARY KEY, Severity nvarchar(100))
            INSERT INTO @tableSeverity (ObjectID, Severity)
            SELECT M.ObjectID, ES.Description
            FROM (
                SELECT D." + objectType + @"ID AS ObjectID, MAX(ISNULL(S.ErrorSeverityID, SM.SelectedSeverityID)) AS ErrorSeverityID
                FROM " + alarms + @"
                WHERE " + GetEndDateAlarmFilter(dTo).Replace("{alias}", "D")
                    + GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "D.").Replace("{field}", "Alarm") + @"
                GROUP BY D." + objectType + @"ID
            ) M
            INNER JOIN ErrorSeverity ES ON ES.ErrorSeverityID = M.ErrorSeverityID
            ";
    }

    /// <summary>
    /// "{l-operator}{alias}{field}Time &gt;= from AND {alias}{field}Time &lt;= to", each bound only
    /// when given, or an empty string when neither is; the caller fills in the placeholders.
    /// </summary>
    public string GetDateRangeControls(DateTime? dFrom, DateTime? dTo)
    {
        string range = string.Empty;
        if (dFrom.HasValue)
        {
            range += " AND {alias}{field}Time >= " + ToSqlDate(dFrom.Value);
        }
        if (dTo.HasValue)
        {
            range += " AND {alias}{field}Time <= " + ToSqlDate(dTo.Value);
        }

        return range.Length == 0 ? range : "{l-operator}" + range.Substring(" AND ".Length);
    }

    /// <summary>
    /// Alarms still active at dTo (now when null) on the table aliased {alias}.
    /// </summary>
    public string GetEndDateAlarmFilter(DateTime? dTo)
    {
        return "({alias}.AlarmEndTime IS NULL OR {alias}.AlarmEndTime > " + (dTo.HasValue ? ToSqlDate(dTo.Value) : "GETDATE()") + ")";
    }

    // The fragments are spliced into the callers' SQL text, so the dates go in as ISO 8601
    // literals, which SQL Server reads the same under any language setting.
    private static string ToSqlDate(DateTime date)
    {
        return "'" + date.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff", CultureInfo.InvariantCulture) + "'";
    }
}

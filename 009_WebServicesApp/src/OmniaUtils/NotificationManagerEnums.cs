namespace OmniaUtils
{
    public enum NotificationManagerOperation
    {
        ADD,
        EDIT
    }

    /// <summary>
    /// Stored as its number in NM_Icons.Scope.
    /// </summary>
    public enum NotificationManagerScope
    {
        TEMPLATE,
        ACTION
    }
}

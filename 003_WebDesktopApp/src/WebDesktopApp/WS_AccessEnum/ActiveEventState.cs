namespace WebDesktopApp.WS_AccessEnum {
    
    
    /// <summary>
    /// Which active events WS_Access2.GetActiveEventsList returns, passed as its int argument:
    /// InProgress (0) every active event, VmsMalfunction (1) only those that came in during the
    /// last minute, which is what the new-event popup compares against.
    /// </summary>
    public enum ActiveEventState {
        
        InProgress,
        
        VmsMalfunction,
    }
}

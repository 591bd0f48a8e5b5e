using System;

/// <summary>
/// Contains Event specific Arguments. This class is used to pass tree items selection
/// </summary>
public class TrafficDataEventArgs : EventArgs {
    public string ParentID;
    public int ItemID;

    /// <summary>
    /// Both values are stored as given, with no null or range check.
    /// </summary>
    public TrafficDataEventArgs(string strParentId, int iItemID) {
        this.ParentID = strParentId;
        this.ItemID = iItemID;
    }

}

/*
 * Event arguments that carry a from date and a to date as public fields.
 */
using System;

public class TraffiDataDateChangedEventArgs : EventArgs {
    public DateTime _dtFrom;
    public DateTime _dtTo;

    public TraffiDataDateChangedEventArgs(DateTime dtFrom, DateTime dtTo) {
        _dtFrom = dtFrom;
        _dtTo = dtTo;
    }

}

/*
 * A CultureInfo whose calendars come from a list filled by AddCalendar. The first calendar added
 * becomes the culture's Calendar, and all of them together form OptionalCalendars.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Globalization;

public class MyCustomCulture : CultureInfo
{
    #region Public Methods

    public MyCustomCulture(string name)
        : base(name, true)
    {
    }
    private List<Calendar> calendars = new List<Calendar>();
    #endregion

    #region Public Methods

    public void AddCalendar(Calendar calendar)
    {
        calendars.Add(calendar);
    }

    #endregion

    #region Public Properties

    public override Calendar Calendar
    {
        get
        {
            // Throws if AddCalendar has not yet been called.
            return calendars[0];
        }
    }

    public override Calendar[] OptionalCalendars
    {
        get
        {
            return calendars.ToArray();
        }
    }

    #endregion
}

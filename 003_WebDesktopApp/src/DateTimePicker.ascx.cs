using System;
using System.Globalization;
using System.Web.UI;

/// <summary>
/// A text field for a date and time (Controls/DateTimePicker.ascx). The input carries the control's
/// ClientID, so scripts (e.g. the calendar of UI/DateTimePicker.js) find it by that id.
/// </summary>
public partial class Controls_DateTimePicker : System.Web.UI.UserControl
{
    public string Text
    {
        get { return ViewState["Text"] != null ? (string)ViewState["Text"] : ""; }
        set { ViewState["Text"] = value; }
    }

    public bool Enabled
    {
        get { return ViewState["Enabled"] == null || (bool)ViewState["Enabled"]; }
        set { ViewState["Enabled"] = value; }
    }

    public bool ReadOnly
    {
        get { return ViewState["ReadOnly"] != null && (bool)ViewState["ReadOnly"]; }
        set { ViewState["ReadOnly"] = value; }
    }

    /// <summary>
    /// The date and time in the field, read in the current culture; null when the field is empty
    /// or holds no date.
    /// </summary>
    public DateTime? InputedDateTime
    {
        get
        {
            DateTime value;
            if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value))
                return value;
            return null;
        }
        set { Text = value.HasValue ? value.Value.ToString("g", CultureInfo.CurrentCulture) : ""; }
    }

    /// <summary>
    /// On a postback the field's text is what the browser sent (a disabled field sends nothing).
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && Request.Form[UniqueID] != null)
            Text = Request.Form[UniqueID];
    }
}

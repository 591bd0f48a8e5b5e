/*
 * Keeps the settings of a popup window in view state and raises a server event when the client
 * posts a close command. Each string property survives postbacks in ViewState and returns a
 * default when unset, and Title falls back to the localized text of panelId. When BtnUpdate posts
 * back with "close" in the EventType hidden field, the handler clears the field and raises Closed.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

/// <summary>
/// Summary description for PopupPanel.
/// </summary>
public class Controls_PopupPanel : System.Web.UI.UserControl
{
    protected UpdatePanel UpdatePanel1;
    protected LinkButton BtnUpdate;
    protected HiddenField EventType;
    protected HiddenField RetValue;

    /// <summary>
    /// Indica se la finestra è modale o meno
    /// </summary>
    public string Modal
    {
        get {
          // Values are stored as strings, and an unset Modal reads as "false".
          if (ViewState["Modal"] != null)
            return ViewState["Modal"].ToString();
          else
            return "false";
        }
        set { ViewState["Modal"] = value; }
    }

    public string Icon
    {
        get {
            if (ViewState["Icon"] != null)
                return ViewState["Icon"].ToString();
            else
                return "";
        }
        set { ViewState["Icon"] = value; }
    }

    public string ReturnValue
    {
        get
        {
            // This value is read straight from the RetValue hidden field, so it holds whatever the
            // client posted, not a view-state value.
            return RetValue.Value;
        }
    }

    public string Resizable
    {
        get
        {
            if (ViewState["Resizable"] != null)
                return ViewState["Resizable"].ToString();
            else
                return "false";
        }
        set { ViewState["Resizable"] = value; }
    }

    public string Description
    {
        get
        {
            if (ViewState["Description"] != null)
                return ViewState["Description"].ToString();
            else
                return "";
        }
        set { ViewState["Description"] = value; }
    }

    public string Width
    {
        get
        {
            // An unset Width or Height reads as "100".
            if (ViewState["Width"] != null)
                return ViewState["Width"].ToString();
            else
                return "100";
        }
        set { ViewState["Width"] = value; }
    }

    public string Height
    {
        get
        {
            if (ViewState["Height"] != null)
                return ViewState["Height"].ToString();
            else
                return "100";
        }
        set { ViewState["Height"] = value; }
    }

    public string Title
    {
        get
        {
            // Without an explicit Title, the panelId is localized: panelId "Map" with no local
            // resource gives "Map*".
            if (ViewState["Title"] != null)
                return ViewState["Title"].ToString();
            else
                return LocalizeString(panelId);
        }
        set { ViewState["Title"] = value; }
    }

    public string panelId
    {
        get
        {
            if (ViewState["_strPanelId"] != null)
                return ViewState["_strPanelId"].ToString();
            else
                return "";
        }
        set
        {
            ViewState["_strPanelId"] = value;
        }
    }

    public string panelLink
    {
        get
        {
            if (ViewState["_strPanelLink"] != null)
                return ViewState["_strPanelLink"].ToString();
            else
                return "";
        }
        set
        {
            ViewState["_strPanelLink"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    public event EventHandler Closed;

    protected void OnClosed(EventArgs e)
    {
        // The null check lets the event be raised when no handler is attached; then nothing
        // happens.
        if (Closed != null)
            Closed(this, e);
    }

    protected string LocalizeString(string strValue)
    {
        object objValue = GetLocalResourceObject(strValue);
        // A missing resource returns the key with "*" appended, so untranslated text is visible on
        // the page.
        if (objValue != null)
            return objValue.ToString();
        else
            return strValue + "*";
    }

    protected void BtnUpdate_Click(object sender, EventArgs e)
    {
        string strCmd = EventType.Value;
        if (!strCmd.Equals(string.Empty))
        {
            // The field is cleared before the command is acted on. Any command other than "close"
            // is consumed and ignored.
            EventType.Value = string.Empty;

            if (strCmd == "close")
                OnClosed(e);
        }
    }
}

/*
 * Holds one desktop menu icon's key, text, title and shortcut, and derives the CSS classes and
 * JavaScript event-handler strings used to render it. When Enabled is false, the handler strings
 * are empty and the icon class swaps its digits.
 */
using System;
using System.Web;

public class DesktopMenuIcon {

    #region Attributes

    private string _iconClass;
    public string IconClass
    {
        get
        {
            string css = _iconClass;
            // When disabled, every '1' in the stored class becomes '0', for example "function x1"
            // becomes "function x0". The stored value is not changed.
            if (!Enabled)
                css = css.Replace("1", "0");
            return css;
        }
        set { _iconClass = value; }
    }

    public string LabelClass
    {
        get
        {
            string css = "functionText ";
            if (!Enabled)
                css += " functionTextDisabled";
            return css;
        }
    }

    public string OnClick
    {
        get
        {
            // Disabled icons get no click, mouse-over or mouse-out handler. When enabled, the
            // click opens the window named by Key with the escaped Title.
            if (!Enabled)
                return string.Empty;
            else
                return string.Format("openWindow('{0}', '{1}');", Key, Util.ToJSString(Title));
        }
    }

    public string OnMouseOver
    {
        get
        {
            if (!Enabled)
                return string.Empty;
            else
                return "functionOver(this);";
        }
    }

    public string OnMouseOut
    {
        get
        {
            if (!Enabled)
                return string.Empty;
            else
                return "functionOut(this);";
        }
    }

    public string Text
    {
        get { return _text; }
        set { _text = value; }
    }

    public string Title {
        get
        {
            // An empty title falls back to Text, so OnClick uses the display text unless a title
            // was set.
            if(_title.Length > 0)
                return _title;
            return _text;
        }
        set { _title = value; }
    }

    private string _text = string.Empty;
    private string _title = string.Empty;

    public string Key
    {
        get { return _key; }
        set { _key = value; }
    }
    private string _key = string.Empty;

    public bool Enabled
    {
        get { return _enabled; }
        set { _enabled = value; }
    }
    private bool _enabled = true;

    public string ShortCut
    {
        get { return _shortcut;}
        set { _shortcut = value;}
    }
    private string _shortcut = string.Empty;    
#endregion

 }

/*
 * Keeps applet arguments and the server address and ports in ViewState, so values set once survive
 * postbacks, and each load registers a startup script that calls the client function showApplet
 * after a 3000 ms delay. Each getter falls back to a default when nothing was stored.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Controls_AppletCtrl : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns an empty string until a value has been set.
    /// </summary>
    public string Arguments
    {
        set { ViewState["_sArguments"] = value; }
        get
        {
            string value = "";
            if (ViewState["_sArguments"] != null)
                value = ViewState["_sArguments"].ToString();
            return value;
        }
    }

    /// <summary>
    /// Defaults to the loopback address when nothing was stored.
    /// </summary>
    public string ServerIpAddress
    {
        set { ViewState["_serverIpAddr"] = value; }
        get
        {
            string value = "127.0.0.1";
            if (ViewState["_serverIpAddr"] != null)
                value = ViewState["_serverIpAddr"].ToString();
            return value;
        }
    }

    /// <summary>
    /// The getter converts the stored object and returns 0 when it is missing or cannot be
    /// converted, because the empty catch swallows conversion errors.
    /// </summary>
    public Int32 ServerTcpPort
    {
        set { ViewState["_serverTcpPort"] = value; }
        get
        {
            Int32 value = 0;
            if (ViewState["_serverTcpPort"] != null)
            {
                try
                {
                    value = Convert.ToInt32(ViewState["_serverTcpPort"]);
                }
                catch { }
            }
            return value;
        }
    }

    /// <summary>
    /// Same storage and fallback rule as ServerTcpPort: missing or unconvertible values read as 0.
    /// </summary>
    public Int32 ServerWSPort
    {
        set { ViewState["_serverWSPort"] = value; }
        get
        {
            Int32 value = 0;
            if (ViewState["_serverWSPort"] != null)
            {
                try
                {
                    value = Convert.ToInt32(ViewState["_serverWSPort"]);
                }
                catch { }
            }
            return value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering through ScriptManager makes the script run after partial postbacks too; the
        // key "appletinit" identifies it for this control type.
        ScriptManager.RegisterStartupScript(this, GetType(), "appletinit", "setTimeout('showApplet()',3000);", true);
    }
}

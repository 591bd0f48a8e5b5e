using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// The master page of the desktop's pages (OMNIA.master). It loads the Ext JS framework of the
/// version the page asks for and puts into the page head the scripts and styles the page and its
/// controls register.
/// </summary>
public partial class OMNIA : System.Web.UI.MasterPage
{
    public enum ExtJSVersion
    {
        v340,
        v341,
        v421,
        v510,
        v652
    }

    /// <summary>
    /// These fields bind by name to the controls with the same ID in the master markup.
    /// </summary>
    protected ContentPlaceHolder HeadContent;
    protected HtmlGenericControl MasterBody;
    protected HtmlForm MasterForm;
    protected ScriptManager MasterPageScriptManager;
    protected HtmlGenericControl SectionHeadingText;
    protected ContentPlaceHolder MainContent;

    private ExtJSVersion _FrameWorkVersion = ExtJSVersion.v341;

    public ExtJSVersion FrameWorkVersion
    {
        get { return _FrameWorkVersion; }
        set { _FrameWorkVersion = value; }
    }

    public string DocumentTitle
    {
        get { return Page.Title; }
        set { Page.Title = value; }
    }

    public string SectionHeading
    {
        get { return SectionHeadingText.InnerText; }
        set
        {
            SectionHeadingText.InnerText = value;
            SectionHeadingText.Visible = true;
        }
    }

    /// <summary>
    /// The address this server was reached on, which the client scripts connect to.
    /// </summary>
    public string ServerIpAddress
    {
        get { return Request.ServerVariables["LOCAL_ADDR"]; }
    }

    /// <summary>
    /// The web socket port of the communication server; 8082 when the setting is missing, not
    /// numeric, zero or negative.
    /// </summary>
    public int ServerWSPort
    {
        get
        {
            int serverWSPort;
            int.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out serverWSPort);
            return serverWSPort > 0 ? serverWSPort : 8082;
        }
    }

    public int ServerTcpPort
    {
        get { return Convert.ToInt32(ConfigurationManager.AppSettings["serverTcpPort"]); }
    }

    public void RegisterClientScriptResourceInHeader(string script)
    {
        RegisterClientScriptResourceInHeader(script, true);
    }

    /// <summary>
    /// Scripts go into the head in the order they are registered, ahead of the head's own content,
    /// at the position kept in HttpContext.Items (shared with OMNIAPage).
    /// </summary>
    public void RegisterClientScriptResourceInHeader(string script, bool isfile)
    {
        object dataIdRouteAsObj = HttpContext.Current.Items["__ScriptResourceIndex"];
        int index = 0;
        if (dataIdRouteAsObj != null)
            index = (int)dataIdRouteAsObj;
        if (isfile)
            Page.Header.Controls.AddAt(index, new LiteralControl("<script src=\"" + script + "\" type=\"text/javascript\"></script>"));
        else
            Page.Header.Controls.AddAt(index, new LiteralControl("<script type=\"text/javascript\">" + script + "</script>"));
        index++;
        HttpContext.Current.Items["__ScriptResourceIndex"] = index;
    }

    public void RegisterClientStyleResourceInHeader(string css)
    {
        Page.Header.Controls.Add(new LiteralControl("<link rel='stylesheet' type='text/css' href='" + css + "' />"));
    }

    /// <summary>
    /// The page has set FrameWorkVersion in its Load, so the framework's style and scripts
    /// (under JSFrameworkRoot, folder "ext" + version, e.g. "ext341/") are put first in the head,
    /// ahead of everything registered so far; later registrations follow them.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        string root = OMNIAPage.GetJSFrameworkRoot() + "ext" + _FrameWorkVersion.ToString().Substring(1) + "/";
        int index = 0;
        Page.Header.Controls.AddAt(index++, new LiteralControl("<link rel='stylesheet' type='text/css' href='" + root + "resources/css/ext-all.css' />"));
        if (_FrameWorkVersion == ExtJSVersion.v340 || _FrameWorkVersion == ExtJSVersion.v341)
            Page.Header.Controls.AddAt(index++, new LiteralControl("<script src=\"" + root + "adapter/ext/ext-base.js\" type=\"text/javascript\"></script>"));
        Page.Header.Controls.AddAt(index++, new LiteralControl("<script src=\"" + root + "ext-all.js\" type=\"text/javascript\"></script>"));
        object registered = HttpContext.Current.Items["__ScriptResourceIndex"];
        HttpContext.Current.Items["__ScriptResourceIndex"] = index + (registered != null ? (int)registered : 0);
    }
}

using System;

public partial class Help : OMNIAPage
{
    /// <summary>
    /// Get the function code used to grant access on this page
    /// </summary>
    /// <returns></returns>
    public override string GetPageAccessFunctionCode()
    {
        return null;
    }

    /// <summary>
    /// Set and create a javascript link to be used in the client Help.js
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Subscribed on every request, but the handler only registers scripts on the initial load.
        PreRender += new EventHandler(Help_PreRender);

        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {
            // The panel is added only on the initial load, not on postbacks.
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    #region Public Static Methods

    /// <summary>
    /// Gets the help URL.
    /// </summary>
    /// <param name="server">The server.</param>
    /// <param name="session">The session.</param>
    /// <returns></returns>
    public static string GetHelpURL(System.Web.HttpServerUtility server, System.Web.SessionState.HttpSessionState session)
    {
        string DefaultLanguageCode = "en";
        // Takes the language part of the culture, so "fr-BE" gives "fr" and the file "help/FR -
        // OMNIA - user guide.htm". The session must hold "Culture"; if it is missing, ToString
        // throws.
        string UsersLanguageCode = session["Culture"].ToString().Split('-')[0];

        string URLTemplate = "help/{0} - OMNIA - user guide.htm";
        string urlFile = string.Format(URLTemplate, UsersLanguageCode.ToUpper());

        // Falls back to the English guide when no guide exists for the user's language. The
        // English file's existence is not checked.
        if (!System.IO.File.Exists(server.MapPath(urlFile)))
        {
            urlFile = string.Format(URLTemplate, DefaultLanguageCode.ToUpper());
        }

        return urlFile;
    }

    #endregion

    /// <summary>
    /// Checks parameters for searching a specific page.
    /// </summary>
    private void Help_PreRender(object sender, EventArgs e)
    {
        //On the initial page load check the request parameters 
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;

            //Register some scripts needed
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux.tree.TreeFilterX.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux.SearchField.js");
            master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Plugins/Speed/jquery-1.3.2.min.js&cache=1");
            master.RegisterClientScriptResourceInHeader("Scripts/Help.js?refresh");

            //Check for and get the search paramter
            string SearchFor = "";

            // Without a searchfor parameter the script still gets a defined value: an empty
            // string.
            if (Request["searchfor"] != null)
            {
                SearchFor = Request["searchfor"];
            }

            //Check for the URL to the help file
            string docPath = GetHelpURL(Server, Session);

            //Set the variables
            master.RegisterClientScriptResourceInHeader("var searchfor = '" + System.Web.HttpUtility.JavaScriptStringEncode(SearchFor) + "';", false);
            master.RegisterClientScriptResourceInHeader("var docurl = '" + docPath + "';", false);
        }
    }
}

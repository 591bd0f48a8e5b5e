/*
 * Builds the desktop page. Each load sets the culture and an optional custom logo, then checks the
 * web-service version and the database connection; if either check fails it writes an error and
 * ends the response. On the first GET the page may rewrite web.config (JSON length, query-string
 * limits, map layer refresh, coordinate and password systems), and some of these steps end the
 * response and unload the app domain. It then adds stylesheets and scripts to the head through an
 * insertion index kept in HttpContext.Items, emits client variables for rights and the websocket
 * port, and stores the user's rights in session, redirecting when no user is in session. Static
 * web methods keep a per-session alarm table that buildNotifierBodyString renders as escaped HTML.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Configuration;

using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Access;

using System.Web.Services.Protocols;
using WebDesktopApp.WS_Configuration;
using System.Text;
using System.Xml.Linq;

/// <summary>
/// The OMNIA Desktop Page. All the Page model and the main layout
/// is handled by this page. The logic of the page is implemented 
/// on the <a href="application.js.html">application.js</a> script file.
/// </summary>
public partial class _Default : System.Web.UI.Page
{
    /// <summary>
    /// Init log flag.
    /// </summary>
    protected static bool initLog = false;

    #region properties

    /// <summary>
    /// the current Omnia user (WebService type)
    /// </summary>
    private WebDesktopApp.WS_Access.User _currentUser = null;
    /// <summary>
    /// current Omnia user
    /// </summary>
    protected WebDesktopApp.WS_Access.User CurrentUser
    {
        get
        {
            if (_currentUser == null)
            {
                // Loaded lazily from Session and kept in the field for the life of this page
                // instance, so later reads in the same request skip the session lookup; stays null
                // when the session holds no user.
                _currentUser = (WebDesktopApp.WS_Access.User)Session["currentUser"];
            }
            return _currentUser;
        }
    }

    /// <summary>
    /// A "Welcome Message" composed by the current user.
    /// </summary>
    protected string WelcomeMessage
    {
        get
        {
            // The label and the user name are joined by one space; with no user, GetUserName
            // returns an empty string, so the result is the label followed by a trailing space.
            string message = "{0} {1}";
            string welcomeLabel = (string)GetGlobalResourceObject("WebResources", "WelcomeLabel");
            string userName = GetUserName();
            return string.Format(message, welcomeLabel, userName);
        }
    }

    #region RTL

    public bool isRTLSupported
    {
        // Evaluated on every access rather than cached, so each read asks RTL.IsSupported again
        // with the current session.
        get { return RTL.IsSupported(Session); }
    }

    #endregion RTL

    #endregion properties

    #region ClientScriptManager registration

    public void RegisterMetaCompatible()
    {
        int __ScriptResourceIndex = 0;
        // The tag goes at index 0, ahead of every other head control, including scripts inserted
        // later.
        Header.Controls.AddAt(0,
                   new LiteralControl(
                      "<meta http-equiv=\"X-UA-Compatible\" content=\"IE=9\" />" +
                      Environment.NewLine
                   )
                );
        // Sets the shared insertion index to 1, whatever it held before, so scripts registered
        // afterwards land after the meta tag.
        __ScriptResourceIndex++;
        HttpContext.Current.Items["__ScriptResourceIndex"] = __ScriptResourceIndex;
    }

    public void RegisterClientScriptResourceInHeader(string script)
    {
        // HttpContext.Items lives for one request, so the index starts at 0 on each request unless
        // RegisterMetaCompatible has run first.
        object __ScriptResourceIndex = HttpContext.Current.Items["__ScriptResourceIndex"];
        int i = 0;
        if (__ScriptResourceIndex != null)
        {
            i = (int)__ScriptResourceIndex;
        }

        // Inserting at the running index keeps scripts in call order and in front of the head's
        // own controls. Example: the first call inserts at 0 and stores 1, the second inserts at 1
        // and stores 2.
        Header.Controls.AddAt(i,
                   new LiteralControl(
                      "<script src=\"" + script + "\" type=\"text/javascript\"></script>" +
                      Environment.NewLine
                   )
                );
        i++;

        HttpContext.Current.Items["__ScriptResourceIndex"] = i;
    }
	
	public void RegisterClientStyleResourceInHeader(string css)
    {
        // Uses Add rather than AddAt, so every stylesheet ends up after all scripts placed with
        // the index, whatever the call order.
        Header.Controls.Add(
            new LiteralControl(
                String.Format("<link rel='stylesheet' type='text/css' href='{0}' />{1}", css, Environment.NewLine)
            )
        );
    }

    public void RegisterClientScriptResourceInHeader(string script, bool isfile)
    {
        object __ScriptResourceIndex = HttpContext.Current.Items["__ScriptResourceIndex"];
        int i = 0;
        if (__ScriptResourceIndex != null)
        {
            i = (int)__ScriptResourceIndex;
        }

        // With isfile false the text is wrapped as an inline script block. Unlike the one-argument
        // overload, no newline is appended.
        if (isfile)
        {
            Header.Controls.AddAt(i,
                       new LiteralControl(
                          "<script src=\"" + script + "\" type=\"text/javascript\"></script>"
                       )
                    );
        }
        else
        {
            Header.Controls.AddAt(i,
                       new LiteralControl(
                          "<script type=\"text/javascript\">" + script + "</script>"
                       )
                    );
        }

        i++;

        HttpContext.Current.Items["__ScriptResourceIndex"] = i;
    }


    #endregion ClientScriptManager registration

    #region events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs first so that culture-dependent resource lookups later in the load use the
        // session's culture.
        OMNIAPage.MyInitializeCulture(Session, Request);

        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["CustomLogo"]))
        {
            // The setting is split on "|||". Index 0 is the image URL and indexes 3 and 4 are
            // integer width and height; indexes 1 and 2 are not read. At least five parts are
            // needed. Example: "logo.png|||a|||b|||120|||40" gives 120 by 40.
            string[] customLogoSettings = ConfigurationManager.AppSettings["CustomLogo"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);
            CustomLogo.ImageUrl = customLogoSettings[0];
            CustomLogo.Width = Convert.ToInt32(customLogoSettings[3]);
            CustomLogo.Height = Convert.ToInt32(customLogoSettings[4]);
            CustomLogo.Visible = true;
        }

        // All remaining desktop setup runs here after the logo; the null arguments are not used by
        // the callee.
        OLDPage_Load(null, null);
    }

    /// <summary>
    /// It populates the desktop, preparing it to load modules, and determining the user's rights.
    /// </summary>
    protected void OLDPage_Load(object sender, EventArgs e)
    {
        WS_Access2 access = new WS_Access2();
        Version appVersion = About.ApplicationVersion();
        string fullExpectedWSVersion = string.Format("{0}.{1}.{2}", appVersion.Major, appVersion.Minor, appVersion.Build);
        // A mismatch writes both versions and ends the response, so nothing below runs for this
        // request.
        if (!access.CheckCompatibilityWith(fullExpectedWSVersion))
        {
            Response.Write(
                @"Omnia configuration mistmach!!!<br/>
					Omnia version: " + fullExpectedWSVersion + " is incompatible with\tOmnia Web Services version: " + access.GetVersion() + @"<br/>
			");
            Response.End();
            return;
        }

        // A web service that cannot reach its database stops the page the same way as a version
        // mismatch.
        if (!access.IsConnected())
        {
            Response.Write(
                @"Omnia configuration mistmach!!!<br/>
					Omnia WebServices can not connect to the database server, please check the web.config connection settings");
            Response.End();
            return;
        }

        buildNotifierBodyString();

        //JSON max length
        if (!IsPostBack)
        {
            bool changed = false;

            System.Configuration.Configuration rootWebConfig1 =
                System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            System.Web.Configuration.ScriptingJsonSerializationSection section =
                (System.Web.Configuration.ScriptingJsonSerializationSection)rootWebConfig1.GetSection
                    ("system.web.extensions/scripting/webServices/jsonSerialization");
            // Only raises the limit, never lowers it. Saving web.config makes ASP.NET restart the
            // application, which is why a change ends in a redirect message instead of continuing
            // the render.
            if (section.MaxJsonLength < 5000000)
            {
                section.MaxJsonLength = 5000000;
                rootWebConfig1.Save();
                changed = true;
            }

            // Evaluated even when the JSON limit already changed, so both settings are fixed in
            // one pass.
            if (UpdateMaxQueryStringLength())
                changed = true;

            if (changed)
            {
                // Hands the target page and message to Global.ShowRedirectMessage and returns
                // without building the rest of the desktop.
                Global.ShowRedirectMessage(Response, "Frontend/2/Default.aspx", "Omnia web.config successfull Updated!!!");
                return;
            }
        }

        //System serssion init
        if (!IsPostBack)
        {
            // Order matters: this step saves and lets the request continue, while the two
            // migrations after it may end the response and unload the app domain.
            AddMapLayerConfig();
            MigrateCoordinateSystem();
            UpdatePasswordSystem();
        }

        bool enableCrazyLogos = false;
        // The setting is matched case-insensitively against "true". A showCrazyLogos request value
        // of any content also enables the alternate logos.
        if (ConfigurationManager.AppSettings["crazyLogos"] != null && ConfigurationManager.AppSettings["crazyLogos"].ToLower() == "true")
        {
            enableCrazyLogos = true;
        }
        // When neither switch is set, applicationLogo keeps the source given in the page markup.
        if (enableCrazyLogos || Request["showCrazyLogos"] != null)
        {
            DateTime maxChristmas = new DateTime(DateTime.Now.Year + 1, 1, 6);
            DateTime minChristmas = new DateTime(DateTime.Now.Year, 12, 8);

            if (DateTime.Now >= minChristmas && DateTime.Now <= maxChristmas)
            {
                applicationLogo.Src = "UI/xmas-omnialogo-big1.png";
                RegisterClientScriptResourceInHeader("Scripts/snowstorm.js");
            }
            else
            {
                if (DateTime.Now.DayOfWeek == DayOfWeek.Friday && (DateTime.Now.Day == 17 || DateTime.Now.Day == 13))
                {
                    applicationLogo.Src = "UI/omnialogo-JASON.png";
                }
                else
                {
                    applicationLogo.Src = "UI/omnialogo-big1.png";
                }
            }
        }

        #region memo

        // Registered on every load, postbacks included, so client script can always find the memo
        // refresh button by its client ID.
        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "memoInit", GetInitScript(), true);
        #endregion memo

        #region system name
        if (!IsPostBack)
        {
            // The system name is read from the license file once and then served from the
            // application cache to every session.
            if (Cache["SystemRoot"] == null)
            {
                Cache.Insert("SystemRoot", GetSystemName());
            }

            // Checked again because cache entries can be evicted between the insert and this read;
            // an evicted entry yields an empty name.
            string systemRoot = Cache["SystemRoot"] != null ? Cache["SystemRoot"].ToString() : "";

            this.Page.Title = "OMNIA - " + fullExpectedWSVersion + " " + systemRoot;
            lblVersion.InnerHtml = fullExpectedWSVersion;
            lblSystem.InnerHtml = systemRoot;
        }
        #endregion system name

        if (!IsPostBack)
        {
            // Registered first as an inline block, so _serverWSport is defined before any of the
            // script files below are inserted after it.
            RegisterClientScriptResourceInHeader(GetWebsocketPort(), false);

            // Appended in this order at the end of the head; the framework root prefix comes from
            // GetJSFrameworkRoot.
            var styleResources = new[]
            {
                "UI/layout.css",
                GetJSFrameworkRoot() + "ext341/resources/css/ext-all.css",
                GetJSFrameworkRoot() + "ext341/resources/css/xtheme-gray.css",
                GetJSFrameworkRoot() + "ext341/desktop/css/desktop.css",
                "UI/blackbirds/blackbird.css"
            };

            // The running index keeps these files in array order in the head, so moving an entry
            // changes which script loads before which.
            var scriptResources = new[]
            {
                "FileHandler.ashx?filename=Plugins/Speed/jquery-1.8.2.min.js&cache=1",
                "FileHandler.ashx?filename=Plugins/Speed/jquery-ui-1.9.1.custom.min.js&cache=1",
		        "JavaScriptHandler.ashx?fileId=rtl.js",
                "JavaScriptHandler.ashx?fileId=RTM.js",
                "FileHandler.ashx?filename=Scripts/Ext.ux/Ext.ux.Hashtable.js",
                "JavaScriptHandler.ashx?fileId=OmniaDesktop.js",
                "JavaScriptHandler.ashx?fileId=commonActions.js",
                "FileHandler.ashx?filename=Scripts/date.js&cache=1",
                "FileHandler.ashx?filename=Scripts/shortcut.js&cache=0",
                "FileHandler.ashx?filename=Scripts/browserdetect.js&cache=1",
                "FileHandler.ashx?filename=Scripts/functions.js&cache=1",
                "FileHandler.ashx?filename=Scripts/Logger.js&cache=1",
                "FileHandler.ashx?filename="+ GetJSFrameworkRoot() + "ext341/adapter/ext/ext-base.js&cache=1",
                "FileHandler.ashx?filename="+ GetJSFrameworkRoot() + "ext341/ext-all.js&cache=1",
                "JavaScriptHandler.ashx?fileId=i18n.js",
                "FileHandler.ashx?filename="+ GetJSFrameworkRoot() + "ext341/desktop/js/StartMenu.js&cache=1",
                // JavaScriptHandler sempre col cache false
                "JavaScriptHandler.ashx?fileId=../"+ GetJSFrameworkRoot() + "ext341/desktop/js/TaskBar.js&cache=0",
                "FileHandler.ashx?filename="+ GetJSFrameworkRoot() + "ext341/desktop/js/Desktop.js&cache=1",
                "FileHandler.ashx?filename="+ GetJSFrameworkRoot() + "ext341/desktop/js/App.js&cache=1",
                "FileHandler.ashx?filename="+ GetJSFrameworkRoot() + "ext341/desktop/js/Module.js&cache=1",
                "FileHandler.ashx?filename=UI/layout.js",
                "FileHandler.ashx?filename=UI/omnia-window.js",
                "JavaScriptHandler.ashx?fileId=layout-modules.js",
                "FileHandler.ashx?filename=UI/reflection.js&cache=1",
                "Applications.ashx?target=desktop",
                "FileHandler.ashx?filename=Scripts/DisableKeys.js&cache=1",

                "FileHandler.ashx?filename=UI/blackbirds/blackbird.js&cache=1"
            };

            // styleresources
            foreach (var styleResource in styleResources)
            {
                RegisterClientStyleResourceInHeader(styleResource);
            }

            // scriptResources
            foreach (var scriptResource in scriptResources)
            {
                RegisterClientScriptResourceInHeader(scriptResource);
            }

            // RTL Support
            if (isRTLSupported)
            {
                // RTL styles and scripts are registered after the base ones, so they follow them
                // in the head.
                foreach (string rtlStyle in OMNIAPage.GetRTLStyles(Session))
                {
                    RegisterClientStyleResourceInHeader(rtlStyle);
                }

                foreach (string rtlScript in OMNIAPage.GetRTLScripts())
                {
                    RegisterClientScriptResourceInHeader(rtlScript);
                }
            }

            // The configured value is lowercased and inserted into JavaScript as is, so it must be
            // a valid numeric literal; 10000 is used when the setting is absent.
            RegisterClientScriptResourceInHeader(
                " var clockRefreshTime = " + (ConfigurationManager.AppSettings["DesktopTimeRefresh"] != null ? ConfigurationManager.AppSettings["DesktopTimeRefresh"].ToLower() : "10000") + "; ", false);
        }
        //javascriptregistrations


        if (CurrentUser == null)
        {
            // Response.Redirect with one argument ends the response, so no rights are loaded and
            // nothing below runs for an anonymous request.
            Response.Redirect("~/Frontend/2/Default.aspx");
        }
        else if (!IsPostBack)
        {
            WS_Access2 accessService = new WS_Access2();
            OmniaUserRights userRights = new OmniaUserRights();
            // The rights must be stored in session here on the first GET, because GetRightsScript
            // reads them from session on every later postback.
            DataTable rightsTable = accessService.GetUserEnabledFunctions(CurrentUser._iUserID);
            if (rightsTable != null)
            {
                userRights.LoadRights(rightsTable);
                userRights.StoreRightsInSession(Session);

                System.Text.StringBuilder userRightsHtml = new System.Text.StringBuilder();

                // Dumps the whole rights table: one header row of column names, then one row per
                // right with each value written through its string form.
                userRightsHtml.Append("<table border='1'>");
                userRightsHtml.Append("<tr>");
                //headers
                for (int i = 0; i < rightsTable.Columns.Count; i++)
                {
                    userRightsHtml.Append("<td>" + rightsTable.Columns[i].ColumnName + "</td>");
                }
                userRightsHtml.Append("</tr>");

                //values
                for (int i = 0; i < rightsTable.Rows.Count; i++)
                {
                    DataRow right = rightsTable.Rows[i];
                    userRightsHtml.Append("<tr>");
                    for (int j = 0; j < rightsTable.Columns.Count; j++)
                    {
                        userRightsHtml.Append("<td>" + right[j] + "</td>");
                    }
                    userRightsHtml.Append("</tr>");
                }

                userRightsHtml.Append("</table>");
                userrightspanel.InnerHtml = userRightsHtml.ToString();
            }

        }
        // Registered on every request. It reads CurrentUser._iUserID, so it depends on the
        // redirect above for requests with no user.
        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "rightsScript", GetRightsScript(), true);

        if (!IsPostBack && Request["mapserver"] != null)
        {
            // The mapserver value must parse as an integer, or int.Parse throws before the switch.
            Global.SwitchMapServer(int.Parse(Request["mapserver"]));
        }

        // Convert.ToInt32 returns 0 for a missing setting, so only an explicit 2 reloads rights
        // into session and sends the user to the newer frontend.
        if (System.Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2)
        {
            if (!IsPostBack)
            {
                WS_Access2 access2 = new WS_Access2();
                OmniaUserRights userRights = new OmniaUserRights();
                DataTable rightsTable = access2.GetUserEnabledFunctions(CurrentUser._iUserID);
                if (rightsTable != null)
                {
                    userRights.LoadRights(rightsTable);
                    userRights.StoreRightsInSession(Session);
                }
            }
            Response.Redirect("./Frontend/2/Default.aspx");
        }
    }
    #endregion events

    /// <summary>
    /// Creates the session alarm table on first use with four columns, then adds the alarm only if
    /// its instance ID is not already there. Example: two calls with ID 7 leave one row. Always
    /// returns true.
    /// </summary>
    [WebMethod]
    public static bool PopulateNotifierSession(int instanceID, string AlarmDescription, string Description)
    {
        DataTable dt = null;
        if (HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
        {
            dt = (DataTable)HttpContext.Current.Session["SystemAlarmsNotifier"];
        }
        else
        {
            dt = new DataTable();
            dt.Columns.Add("SoftwareModuleAlarmInstanceID");
            dt.Columns.Add("AlarmDescription");
            dt.Columns.Add("Description");
            dt.Columns.Add("AlreadySeen");
        }
        bool alreadyHere = false;
        foreach (DataRow row in dt.Rows)
        {
            // The column holds text values, so the stored ID is parsed back to an int before
            // comparing.
            if (Convert.ToInt32(row["SoftwareModuleAlarmInstanceID"]) == instanceID)
                alreadyHere = true;
        }
        if (!alreadyHere)
        {
            dt.Rows.Add(instanceID, AlarmDescription, Description, false);
        }
        HttpContext.Current.Session["SystemAlarmsNotifier"] = dt;
        return true;
    }

    /// <summary>
    /// Returns an empty string when there are no alarms. Otherwise it builds a table with back and
    /// next buttons around a list where only the first item is visible and the rest are hidden;
    /// rows are listed whatever their AlreadySeen value.
    /// </summary>
    private static string buildNotifierBodyString()
    {
        DataTable sourceTable = (HttpContext.Current.Session["SystemAlarmsNotifier"] != null) ? (DataTable)HttpContext.Current.Session["SystemAlarmsNotifier"] : new DataTable();
        StringBuilder notifierBody = new StringBuilder();

        if (sourceTable.Rows.Count > 0)
        {
            notifierBody.Append("<table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\"><tr><td style=\"text-align:center;\"><span id=\"btnBack\" onclick=\"javascript:btnBackClick(actualSelected)\" style=\"cursor: pointer;\"><img src=\"Img/1leftarrow16x16.png\" /></span></td><td style=\"text-align:center;width:200px;\"><ul id=\"systemAlarmList\" style=\"list-style-type: none;padding:0; margin:0;\">");
        }
        int count = 1;
        foreach (DataRow row in sourceTable.Rows)
        {
            string visTmp = string.Empty;
            if (count == 1)
                visTmp = "display:block;";
            else
                visTmp = "display:none;";
            visTmp += "cursor: pointer;";
            // The inner quotes are written as \' so the markup can sit inside a single-quoted
            // JavaScript string.
            notifierBody.Append("<li id=\"systemAlarmItem" + count + "\" onclick=\"postbackNotifier(" + row["SoftwareModuleAlarmInstanceID"] + ",\\'systemAlarmNotifier\\')\" style=\"" + visTmp + "\">" + row["AlarmDescription"] + ": " + row["Description"] + "</li>");
            count++;
        }
        if (sourceTable.Rows.Count > 0)
        {
            notifierBody.Append("</ul></td><td style=\"text-align:center;\"><span id=\"btnNext\" onclick=\"javascript:btnNextClick(actualSelected)\" style=\"cursor: pointer;\"><img src=\"Img/1rightarrow16x16.png\" /></span></td></tr></table>");
        }
        // Every "<" becomes "{0}" and every ">" becomes "{1}", so "<li>" turns into "{0}li{1}";
        // the consumer must substitute the brackets back.
        return notifierBody.ToString().Replace("<", "{0}").Replace(">", "{1}");
    }

    /// <summary>
    /// Marks the first row with a matching instance ID as seen and returns true. It returns false
    /// when no table is in session or no row matches.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod]
    public static bool setAlarmAsSeenOnSession(int instanceID)
    {
        if (HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
        {
            foreach (DataRow row in ((DataTable)HttpContext.Current.Session["SystemAlarmsNotifier"]).Rows)
            {
                if (Convert.ToInt32(row["SoftwareModuleAlarmInstanceID"]) == instanceID)
                {
                    row["AlreadySeen"] = true;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Gets the System Name, from the License file.
    /// </summary>
    /// <returns>Returns the System Name</returns>
    protected string GetSystemName()
    {
        string systemName = "";
        XmlDocument xml1 = new XmlDocument();
        // A null resolver stops the XML loader from fetching external DTDs or entities.
        xml1.XmlResolver = null;
        try
        {
            // The license file lives in a WebData folder one level above the application root.
            xml1.Load(Server.MapPath("~/../WebData/license.xml"));

            // Any failure, such as a missing file or a missing /omnia/system node, is swallowed,
            // and an empty result falls back to "System" below.
            systemName = xml1.SelectSingleNode("/omnia/system").InnerText;
        }
        catch
        {

        }

        if (systemName.Length == 0)
        {
            systemName = "System";
        }

        return systemName;
    }

    #region events

    protected void btnUpdateMemo_Click(object sender, EventArgs e)
    {
        // Refreshes only the memo update panel during the partial postback triggered from client
        // script.
        pnlMemo.Update();
    }

    /// <summary>
    /// The Module List DataSource.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void MenuIconDataSource_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Anonymous visitors query the module list as user 0, and integratedview defaults to false
        // when the session has no value.
        int userId;
        if (CurrentUser == null)
        {
            userId = 0;
        }
        else
        {
            userId = CurrentUser._iUserID;
        }
        e.InputParameters["session"] = Session;
        e.InputParameters["userId"] = userId;
        e.InputParameters["integratedview"] = Session["integratedview"] != null ? Session["integratedview"] : false;
    }

    protected void DefaultScriptManager_AsyncPostBackError(object sender, AsyncPostBackErrorEventArgs e)
    {
        // Build the error message.
        string message = e.Exception.Message + "\n";
        message += "Source: " + e.Exception.Source + "\n";
        message += "Stack Trace :\n" + e.Exception.StackTrace + "\n";
        // log4net is configured from the application config once per app domain, tracked by the
        // static flag, before the first error is logged.
        if (!initLog)
        {
            log4net.Config.XmlConfigurator.Configure();
            initLog = true;
        }
        log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        // Asynchronous postback errors are logged at Debug level with message, source and stack
        // trace.
        log.Debug(message);
    }

    #endregion events
    #region Page Methods

    /// <summary>
    /// Builtds an UI script
    /// </summary>
    /// <returns>the init script</returns>
    protected string GetInitScript()
    {
        // Exposes the memo button's generated client ID as a JavaScript variable for the startup
        // script.
        String str = @"
			var btnUpdateMemo = '" + btnUpdateMemo.ClientID + @"';
		";
        return str;
    }

    private String GetWebsocketPort()
    {
        int wsPort;
        // TryParse leaves 0 for a missing or non-numeric setting, and any value that is not
        // positive falls back to 8082. Example: "9000" gives 9000, while "abc" or "-1" give 8082.
        Int32.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out wsPort);
        wsPort = (wsPort > 0) ? wsPort : 8082;

        return string.Format("var _serverWSport = {0};", wsPort);

    }

    /// <summary>
    /// Gets the scripts registered on the page
    /// </summary>
    /// <returns>the scripts</returns>
    protected string GetRightsScript()
    {
        StringBuilder reg = new StringBuilder();

        // Rights come from session, as stored on the first GET. A user with no viewer roles is
        // checked for downloads with object ID 0; otherwise the overload without an ID is used.
        OmniaUserRights omniaUserRights = OmniaUserRights.GetRightsFromSession(Session);
        bool showDownloads = false;
        WS_Access2 wsclient = new WS_Access2();
        var userRoles = wsclient.GetUserRolesViewer(CurrentUser._iUserID);

        if (userRoles.Rows.Count == 0)
            showDownloads = omniaUserRights.UserCan("DOWNLOADS_VIEWER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);
        else
            showDownloads = omniaUserRights.UserCan("DOWNLOADS_VIEWER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM);

        bool isEventNotificationsEnabled = omniaUserRights.UserCan("EVENT_NOTIFICATIONS_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);
        bool isWorkflowOperatorEnabled = omniaUserRights.UserCan("WORKFLOW_OPERATOR_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);

        // Each right becomes a literal true or false global variable for the desktop script.
        reg.Append("var showDownloads = " + (showDownloads ? "true" : "false") + ";");
        reg.Append("var showEventNotifications = " + (isEventNotificationsEnabled ? "true" : "false") + ";");
        reg.Append("var showWorkflowOperator = " + (isWorkflowOperatorEnabled ? "true" : "false") + ";");

        return reg.ToString();
    }

    /// <summary>
    /// Gets the user name
    /// </summary>
    /// <returns>the user full name</returns>
    private string GetUserName()
    {
        WebDesktopApp.WS_Access.User user = CurrentUser;
        if (user != null)
        {
            return string.Format("{0} {1}", user._strFirstName, user._strLastName);
        }
        return string.Empty;
    }
    #endregion Page methods

    #region Coordinate System update

    /// <summary>
    /// Runs only when the CoordinateSystem setting is absent, the map system is loaded and the map
    /// server type is WM; other cases leave the request untouched, and the check repeats on each
    /// first GET.
    /// </summary>
    private void MigrateCoordinateSystem()
    {
        if (ConfigurationManager.AppSettings["CoordinateSystem"] == null)
        {
            if (Global.IsMapSystemLoaded())
            {
                if ((int)Global.OmniaSettings["MAP_SERVER_TYPE"] == (int)OmniaMapType.WM)
                {
                    WS_Configuration conf = new WS_Configuration();

                    string __ScriptResource =
                         @"
                <html>
                <head>
	                <title>OMNIA configuration updater</title> 
	                <link rel=""shortcut icon"" href=""./favicon.ico"" type=""image/x-icon"" /> 
	                <link rel=""stylesheet"" type=""text/css"" href=""" + GetJSFrameworkRoot() + @"ext/desktop/css/desktop.css"" /> 
	                <link rel=""stylesheet"" type=""text/css"" href=""UI/layout.css"" /> 			 
	            </head>
	            <body>
	                <center>
                    <br/>
	                <font style=""font-size: 24px"">Starting updating coordinate system, please wait...<br/></font>
                    <br/>
                    <code style=""font-size: 12px"">";


                    // Converts stored coordinates from the configured system to EPSG:4326 before
                    // the marker setting is written, so a failure here leaves the migration
                    // pending for the next load.
                    conf.UpgradeSystemCoordinates((string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"], OmniaLayer.epsg4326);

                    __ScriptResource =
                    @"
                    </code>
	            ";

                    HttpContext.Current.Response.Write(__ScriptResource);
                    HttpContext.Current.Response.Flush();


                    string __tmp = "";

                    Configuration rootWebConfig1 =
                        System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
                    // Adding this setting is what stops the migration from running again once the
                    // new config is loaded.
                    rootWebConfig1.AppSettings.Settings.Add("CoordinateSystem", "WGS84");
                    rootWebConfig1.Save();

                    __tmp =
                        @"<font style=""font-size: 24px"">Coordinate system updated successfully!!</br></font>
                    <script type=""text/javascript"">window.location='Frontend/2/Default.aspx'</script>
                ";


                    __ScriptResource =
                        __tmp +
                        @"
	                </center>
                    
	            </body>
                </html>
	            ";

                    HttpContext.Current.Response.Write(__ScriptResource);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.Response.End();
                    // Ending the response and unloading the app domain makes the next request
                    // start with the saved web.config; the written script sends the browser to the
                    // frontend page.
                    HttpRuntime.UnloadAppDomain();

                    return;
                }
            }
        }
    }

    #endregion Coordinate System update

    private void AddMapLayerConfig()
    {
        // Adds a default refresh of 30000 only when the key is missing; the request continues
        // after saving.
        if (ConfigurationManager.AppSettings["EveryMapLayerRefresh"] == null)
        {
            Configuration rootWebConfig1 =
                System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            rootWebConfig1.AppSettings.Settings.Add("EveryMapLayerRefresh", "30000");
            rootWebConfig1.Save();
        }
    }

    #region PasswordSystem update

    private void UpdatePasswordSystem()
    {
        // Runs once, while the PasswordSystem key is absent. Each user's stored password, or an
        // empty string for a null value, is passed to ChangePassword, and then the marker key is
        // saved.
        if (ConfigurationManager.AppSettings["PasswordSystem"] == null)
        {
            string __ScriptResource =
                 @"
                <html>
                <head>
	                <title>OMNIA configuration updater</title> 
	                <link rel=""shortcut icon"" href=""./favicon.ico"" type=""image/x-icon"" /> 
	                <link rel=""stylesheet"" type=""text/css"" href=""" + GetJSFrameworkRoot() + @"ext/desktop/css/desktop.css"" /> 
	                <link rel=""stylesheet"" type=""text/css"" href=""UI/layout.css"" /> 			 
	            </head>
	            <body>
	                <center>
                    <br/>
	                <font style=""font-size: 24px"">Starting updating system settings, please wait...<br/></font>
                    <br/>
                    <code style=""font-size: 12px"">";


            __ScriptResource =
                    @"
                    </code>
	            ";

            HttpContext.Current.Response.Write(__ScriptResource);
            HttpContext.Current.Response.Flush();

            WS_Access2 wsclient = new WS_Access2();
            DataTable dtblUsers = wsclient.GetUserList2();
            for (int i = 0; i < dtblUsers.Rows.Count; i++)
            {
                DataRow row = dtblUsers.Rows[i];
                int userId = (int)row["UserID"];
                string newPassword = "";
                if (row["Password"] != DBNull.Value)
                {
                    newPassword = (string)row["Password"];
                }
                wsclient.ChangePassword(userId, newPassword);
            }

            string __tmp = "";

            Configuration rootWebConfig1 =
                System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            // The marker blocks a second run once the config reloads, so the loop above applies to
            // each user only once.
            rootWebConfig1.AppSettings.Settings.Add("PasswordSystem", "MD5");
            rootWebConfig1.Save();

            __tmp =
                @"<font style=""font-size: 24px"">System updated successfully!!</br></font>
                    <script type=""text/javascript"">window.location='Frontend/2/Default.aspx'</script>
                ";


            __ScriptResource =
                __tmp +
                @"
	                </center>
                    
	            </body>
                </html>
	            ";

            HttpContext.Current.Response.Write(__ScriptResource);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
            // As with the coordinate migration, the response ends and the app domain unloads so
            // the next request reads the updated config.
            HttpRuntime.UnloadAppDomain();

            return;
        }
    }

    #endregion PasswordSystem update

    private bool UpdateMaxQueryStringLength()
    {
        // Opens the config at the application's virtual path so the httpRuntime section and the
        // raw system.webServer XML come from the same file.
        Configuration configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(HttpRuntime.AppDomainAppVirtualPath);
        var section = (System.Web.Configuration.HttpRuntimeSection)
            configuration.GetSection("system.web/httpRuntime");
        var systemWebServerGroup = configuration.GetSection("system.webServer");
        var systemWebServer = XDocument.Parse(systemWebServerGroup.SectionInformation.GetRawXml() ?? XDocument.Load(configuration.FilePath).Root.Element("system.webServer").ToString()); // Mono's GetRawXml() gives null
        // Each of security, requestFiltering and requestLimits must exist under system.webServer,
        // or this chain throws.
        var requestLimits = systemWebServer.Root.Element("security")
                                                .Element("requestFiltering")
                                                .Element("requestLimits");

        WS_Configuration conf = new WS_Configuration();

        string valueSetted;
        valueSetted = conf.GetParameterValueFromSystemParameters("MaxQueryStringLength", "");
        // A missing or empty system parameter falls back to 2097151 and is logged as an error. The
        // value must be an integer string for the parses below.
        if (valueSetted == null || valueSetted == "")
        {
            valueSetted = "2097151";
            Logger.Error("MaxQueryStringLength is missing in System Parameter");
        }

        // Example: with httpRuntime at 2048 and the parameter 2097151, the limit is raised to
        // 2097151 and the method returns true. A limit already at or above the parameter is kept
        // as is.
        if (section.MaxQueryStringLength < int.Parse(valueSetted) ||
            requestLimits.Attribute("maxQueryString") == null)
        {
            section.MaxQueryStringLength = section.MaxQueryStringLength < int.Parse(valueSetted) ? int.Parse(valueSetted) : section.MaxQueryStringLength;
            // The requestLimits attribute is only added when missing; an existing maxQueryString
            // value is never changed.
            if (requestLimits.Attribute("maxQueryString") == null)
            {
                var attr = new XAttribute("maxQueryString", valueSetted);

                systemWebServer.Root.Element("security")
                                    .Element("requestFiltering")
                                    .Element("requestLimits")
                                    .Add(attr);
                systemWebServerGroup.SectionInformation.SetRawXml(systemWebServer.ToString());
            }
            configuration.Save();
            // True tells the page load that web.config was saved and the page must show the
            // redirect message.
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the path to JSFramework in web.config
    /// </summary>
    public static string GetJSFrameworkRoot()
    {
        // Returns an empty string when the setting is missing or the read throws. Callers put the
        // value straight in front of "ext341/...", so "Scripts/" yields "Scripts/ext341/..." and
        // the value needs its trailing slash.
        string jsFrameworkRoot = string.Empty;
        try
        {
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["JSFrameworkRoot"]))
            {
                jsFrameworkRoot = System.Configuration.ConfigurationManager.AppSettings["JSFrameworkRoot"];
            }
        }
        catch { }
        return jsFrameworkRoot;
    }
}

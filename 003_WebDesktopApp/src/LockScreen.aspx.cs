/*
 * Serves a lock/break screen for a web desktop and also answers its re-login requests. Page_Load
 * reads the user from Session. When an "action" query value is present, it clears the session but
 * keeps the culture. It applies the optional logo and right-to-left direction, and BuildHeader
 * registers the ordered head scripts and styles. It then branches on the action. "goOnBreak" logs
 * a break through the access web service and shows the lock panel. "login" re-authenticates the
 * stored user, either through the service or against an LDAP directory, and writes a JSON string
 * result. Any other value records logout time and shows the full login form. State is shared
 * through Session keys ("currentUser", "Culture", rights, "SystemAlarmsNotifier") and a
 * per-request script index in HttpContext.Items.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using System.Web.Services;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;
using System.DirectoryServices;
using System.Text;
using System.Configuration;
using System.Linq;
using System.Data;

using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Linq;

public partial class Omnia2_frameworks_omnia_desktop_LockScreen : System.Web.UI.Page
{
    /// <summary>
    /// Session user captured at the start of Page_Load; GetAssignUsers reads it later while the
    /// header is built.
    /// </summary>
    User _currentUser;
    HttpContext _context;
    protected void Page_Load(System.Object sender, System.EventArgs e)
    {
        // Page_PreRender has an empty body, so subscribing it adds no behaviour.
        this.PreRender += Page_PreRender;
        // True when the postback was raised by the language dropdown; Page_Load then skips all its
        // work so that changeLanguage alone handles the request.
        bool isCalled = HttpContext.Current.Request.Params.Get(postEventSourceID) == "_languageList";
        // Read before the Session.Clear below, so the user object survives the reset and can be
        // written back in the break and login branches.
        _currentUser = (User)HttpContext.Current.Session["currentUser"];

        WebDesktopApp.WS_Access.WS_Access2 WS = new WebDesktopApp.WS_Access.WS_Access2();

        if (isCalled == false)
        {

            string action = Request["action"];

            // Any action value, even an unknown one, resets the session before the page is
            // rebuilt.
            if (action != null)
            {
                // The culture is saved and restored around Session.Clear so the page keeps its
                // language after the reset.
                string previousCulture = (string)Session["Culture"];
                Session.Clear();
                HttpContext.Current.Session["Culture"] = previousCulture;
            }

            // Culture must be initialised before BuildHeader and the build methods read localized
            // resources.
            OMNIAPage.MyInitializeCulture(Session, Request);

            #region CustomLogo
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["CustomLogo"]))
            {                 
                // The setting holds "|||"-separated segments: 0 is the image path, 3 is the width
                // and 4 the height, so at least five segments are required. The "../../" prefix is
                // added before splitting, so only the path gets it. Example:
                // "img/logo.png|||a|||b|||120|||40" gives ImageUrl "../../img/logo.png" with width
                // 120 and height 40.
                string[] s = ("../../" + ConfigurationManager.AppSettings["CustomLogo"].ToString()).Split(new string[] { "|||" }, StringSplitOptions.None);
                CustomLogo.ImageUrl = s[0];
                CustomLogo.Width =  Convert.ToInt32(s[3]);
                CustomLogo.Height = Convert.ToInt32(s[4]);
                CustomLogo.Visible = true;
            }
            #endregion

            #region Support RTL
            // Support RTL
            if (RTL.IsSupported(Session))
            {
                // The body element is looked up by id; when it is absent, the direction attribute
                // is simply not set.
                HtmlControl bodyControl = (HtmlControl)FindControl("MasterBody");
                if (bodyControl != null)
                {
                    bodyControl.Attributes.Add("dir", "rtl");
                }
            }
            #endregion

            // Runs before the action branch. When an action was given, the session was just
            // cleared, so IsLogged is false here and the logged-in scripts are skipped.
            BuildHeader();

            if (!IsPostBack)
            {
                // A break is only started for a known user; without one, control falls to the
                // final else and the login form is shown.
                if (action == "goOnBreak" && _currentUser != null)
                {

                    // Puts back the user removed by Session.Clear so later requests in this
                    // session still see it.
                    Session["currentUser"] = _currentUser;
                    // Any open break for this session is closed before a new one is opened for the
                    // user.
                    WS.LogUserEndBreak(Session.SessionID);

                    WS.LogUserStartBreak(Session.SessionID, _currentUser._iUserID);

                    // Shows the lock panel for this user with no error message.
                    BuildLockScreenPage(_currentUser._strUsername, false, "");
                }
                else if (action == "login")
                {
                    // Restored first because autenticateUser and later requests depend on the
                    // session user.
                    Session["currentUser"] = _currentUser;
                    string txtPassword = Request.Form["txtPassword"];
                    // With no session user, the service is not called and the wrong-password text
                    // is returned directly. On success the result is "", and on failure it is the
                    // localized message.
                    string autenthicate = _currentUser == null
                        ? GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString()
                        : autenticateUser(_currentUser._strUsername, txtPassword, _currentUser._strDomain, _currentUser);

                    // Serializes the plain string as a JSON string literal, so "" becomes two
                    // quote characters and a message becomes a quoted, escaped string.
                    string json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(autenthicate);

                    Response.ContentType = "application/json";
                    Response.Write(json);
                    // Ends the response so no page markup follows the JSON body.
                    Response.End();
                }
                else
                {
                    // Fallback for a missing or unknown action. The session's logout time is
                    // recorded before the login form is shown.
                    WS.UpdateLogoutUserTime(Session.SessionID);

                    // The message goes into pnlError and the error container is made visible.
                    BuildLogin(true, "SessionUI Expired");
                }
            }
        }
    }

    private void Page_PreRender(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Obtain events polling time from a new method called in OMNIA API version 1.160
    /// </summary>
    /// <param name="ws_configuration"></param>
    /// <returns></returns>
    private int GetEventsPollingTime(WebDesktopApp.WS_Configuration.WS_Configuration ws_configuration)
    {
        // The value is read from column 1 of each returned row.
        var param = ws_configuration.GetSystemParameter("OMNIA_EVENT_POLLING_TIME_S");
        // Default of 60 is kept only when the query returns null or no rows.
        int pollingTime = 60;

        string paramValue = string.Empty;

        if (param != null && param.Rows.Count > 0)
        {
            // Stops at the first row whose column 1 is a non-empty string; if none is found,
            // paramValue stays empty.
            foreach (var row in param.Rows)
            {
                paramValue = (row as DataRow)[1] as string;
                if (string.IsNullOrEmpty(paramValue) == false)
                {
                    break;
                }
            }

            // TryParse writes 0 into pollingTime when the text is not an integer, so empty or
            // non-numeric values yield 0 rather than 60.
            int.TryParse(paramValue, out pollingTime);
        }

        return pollingTime;
    }

    /// <summary>
    /// Obtain assign users and build JSON containing users id and name.
    /// </summary>
    /// <param name="wsGartatro"></param>
    /// <returns></returns>
    private string GetAssignUsers(WebDesktopApp.WS_Gartatro.WS_Gartatro wsGartatro)
    {
        // Serialized to "[]" when no rows come back.
        JArray array = new JArray();
        DataTable data = new DataTable();

        var rightsInBlue =
                OmniaUserRights
                    .GetRightsFromSession(HttpContext.Current.Session);

        // Users with the EVENT_ASSIGNMENT right get the unfiltered list. Otherwise the current
        // user's id is passed, so _currentUser must be non-null on that path.
        if (rightsInBlue.UserCanAccess("EVENT_ASSIGNMENT"))
        {
            data = wsGartatro.GetAssegneeOmniaUsers(null, null);
        }
        else
        {
            data = wsGartatro.GetAssegneeOmniaUsers(_currentUser._iUserID, null);
        }

        if (data != null && data.Rows.Count > 0)
        {
            foreach (DataRow row in data.Rows)
            {
                JObject obj = new JObject();

                var firstName = row["FirstName"] != DBNull.Value ? row["FirstName"].ToString() : string.Empty;
                var lastName = row["LastName"] != DBNull.Value ? row["LastName"].ToString() : string.Empty;
                // A blank last name gives just the first name. Otherwise it becomes "Last First";
                // for example, FirstName "Ana" and LastName "Ruiz" give "Ruiz Ana".
                string fullName = string.IsNullOrWhiteSpace(lastName) ? firstName : lastName + " " + firstName;

                // Ids are emitted as strings, for example {"id":"7","name":"Ruiz Ana"}.
                obj.Add("id", row["userid"].ToString());
                obj.Add("name", fullName);
                array.Add(obj);
            }
        }

        // The JSON text is inlined by BuildHeader as a JavaScript array literal.
        return Newtonsoft.Json.JsonConvert.SerializeObject(array);
    }

    /// <summary>
    /// Returns "" on success and the localized wrong-password text on failure. On success it stores
    /// the user, access registration, forms cookie, ended break and rights in the session.
    /// </summary>
    private string autenticateUser(string userName, string txtPassword, string domainUrl, User currentUser)
    {
        /// Authenticate using CURRENTLY ACTIVE SERVER
        WebDesktopApp.WS_Access.WS_Access2 WS_Access = new WebDesktopApp.WS_Access.WS_Access2();
        
        // An empty domain selects authentication through the web service; otherwise the
        // credentials are checked against the directory at that address.
        if (string.IsNullOrEmpty(domainUrl))
        {
            // The parameter is replaced by the user the service returns, so on this path the
            // session receives freshly loaded user data.
            currentUser = WS_Access.AuthenticateUser(userName, txtPassword, null);
            if (currentUser != null)
            {
                // Registers the access with the session id and the client IP before the session
                // user is set.
                WS_Access.RegisterUserAccess(Session.SessionID, currentUser._iUserID, OMNIAPage.GetClientIp(), "Access");
                Session["currentUser"] = currentUser;

                // Issues a non-persistent forms cookie whose name is built from first name, last
                // name and a fixed suffix.
                System.Web.Security.FormsAuthentication.SetAuthCookie(currentUser._strFirstName + currentUser._strLastName + "localDomain", false);

                // Closes the break opened by the goOnBreak action.
                WS_Access.LogUserEndBreak(Session.SessionID);
               
                WebDesktopApp.WS_Access.WS_Access2 wsSessionInfo = new WebDesktopApp.WS_Access.WS_Access2();
                OmniaUserRights omniaUserAccess = new OmniaUserRights();
                // Rights are stored in the session only when the service returns some; otherwise
                // any rights already in the session stay as they were.
                var autRights = wsSessionInfo.GetUserEnabledFunctions(currentUser._iUserID);
                if (autRights != null)
                {
                    omniaUserAccess.LoadRights(autRights);
                    omniaUserAccess.StoreRightsInSession(Session);
                }

                return "";
            }
            else
            {
                // autenticazione fallita
                OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");

                if (!string.IsNullOrEmpty(userName))
                {
                    // Rebuilds the lock panel with the error. In the login branch of Page_Load the
                    // response is ended after the JSON is written, so there only the returned text
                    // reaches the client.
                    BuildLockScreenPage(userName, true, GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString());
                }

                return GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString();
            }
        }
        else
        {
            // The username is lowercased before binding. On success the user object passed in, not
            // the directory entry, is the one registered and stored.
            if (IsAuthenticatedOnLdap(domainUrl, userName.ToLowerInvariant(), txtPassword) != null)
            {
                //// autenticazione da LDAP 
                WS_Access.RegisterUserAccess(Session.SessionID, currentUser._iUserID, OMNIAPage.GetClientIp(), "Access");
                Session["currentUser"] = currentUser;
                System.Web.Security.FormsAuthentication.SetAuthCookie(currentUser._strFirstName + currentUser._strLastName + "localDomain", false);

                WS_Access.LogUserEndBreak(Session.SessionID); 

                WebDesktopApp.WS_Access.WS_Access2 wsSessionInfo = new WebDesktopApp.WS_Access.WS_Access2();
                OmniaUserRights omniaUserAccess = new OmniaUserRights();
                var autRights = wsSessionInfo.GetUserEnabledFunctions(currentUser._iUserID);
                if (autRights != null)
                {
                    omniaUserAccess.LoadRights(autRights);
                    omniaUserAccess.StoreRightsInSession(Session);
                }

                return "";
            }
            else
            {
                // autenticazione fallita
                OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");

                if (!string.IsNullOrEmpty(userName))
                {
                    BuildLockScreenPage(userName, true, GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString());
                }

                return GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString();
            }
        }
    }

    /// <summary>
    /// Appends a stylesheet link at the end of the head, so styles added this way follow every
    /// script inserted by index.
    /// </summary>
    public void RegisterClientStyleResourceInHeader(string css)
    {
        // Access the head tag
        Header.Controls.Add(new LiteralControl("<link rel='stylesheet' type='text/css' href='" + css + "' />"));

    }

    protected bool IsDebug
    {
        get
        {
            // A missing key means false; a present value must be a bool or the cast throws.
            return Session["debug"] != null && (bool)Session["debug"];
        }
    }

    /// <summary>
    /// Registers a client script resource in the head section of the page, either as a script file reference or as an inline script.
    /// </summary>
    /// <remarks>
    /// Tracks the order of inclusion of script tags in head so that load order is respected.
    /// </remarks>
    /// <param name="script">The script or file name.</param>
    /// <param name="isfile">if set to <c>true</c> [is file].</param>
    public void RegisterClientScriptResourceInHeader(string script, bool isfile)
    {
        // The next insert position lives in HttpContext.Items, so it resets on every request and
        // is shared by all calls within one request.
        object objNextIndex = System.Web.HttpContext.Current.Items["__ScriptResourceIndex"];
        int index = 0;
        if (objNextIndex != null)
        {
            index = (int)objNextIndex;
        }

        // allows the script resource tag to be inserted to any ordinal position or appended
        if (isfile)
        {
            // Inserting at a running index keeps scripts in call order and places them ahead of
            // head controls that were already declared in markup. For example, the first three
            // calls land at positions 0, 1 and 2.
            this.Page.Header.Controls.AddAt(index, new LiteralControl("<script src=\"" + script + "\" type=\"text/javascript\"></script>"));
        }
        else
        {
            this.Page.Header.Controls.AddAt(index, new LiteralControl("<script type=\"text/javascript\">" + script + "</script>"));
        }
        index = index + 1;
        // Stores the advanced index so the next call inserts directly after this one.
        System.Web.HttpContext.Current.Items["__ScriptResourceIndex"] = index;
    }

    public bool isRTLSupported
    {
        get
        {
            // Missing key means not RTL; a present value must be a bool.
            if (Session["rtl"] == null)
                return false;

            return (bool)Session["rtl"];
        }
    }

    private void BuildHeader()
    {
        // WelcomeMessage already ends with the user name, so "!" is appended to it for both
        // panels.
        pnlWelcomeMessage.InnerText = WelcomeMessage + "!";
        pnlLoginWelcomeMessage.InnerText = WelcomeMessage + "!";

        // Read the system name and insert into the session if not within
        if (Cache["SystemRoot"] == null)
        {
            Cache.Insert("SystemRoot", GetSystemName());
        }

        // GetSystemName never returns null, so the empty fallback only applies if the entry
        // disappears between the insert and this read.
        string systemName = Cache["SystemRoot"] != null ? Cache["SystemRoot"].ToString() : "";

        // calculate the site title
        Version version = About.ApplicationVersion();
        // Uses major, minor and build only; for example 2.5.1234.0 is shown as "v 2.5.1234".
        string about = string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        string aboutHTML = "v " + about;
        Page.Title = "OMNIA - " + aboutHTML + " " + systemName;

        // and register javascript
        lnkVersion.InnerHtml = aboutHTML;
        lnkSystem.InnerHtml = systemName;

        // Scripts run in the order registered here, so inline variables such as _JSFrameworkRoot
        // and isLogged must be registered before the files that read them.
        RegisterClientScriptResourceInHeader("js/jquery.tools.min.js", true);
        RegisterClientScriptResourceInHeader("js/mousewheel.min.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.tools.min.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.key.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.shortcuts.js", true);
        RegisterClientScriptResourceInHeader("js/jquery-ui.min.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.shortcuts.min.js", true);

        string rootServerName = string.Empty;
        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["JSFrameworkRoot"]))
        {
            rootServerName = ConfigurationManager.AppSettings["JSFrameworkRoot"];
        }

        // Declares the framework root as a JavaScript string, which is empty when the setting is
        // missing.
        RegisterClientScriptResourceInHeader(string.Format(" var _JSFrameworkRoot = '{0}';", rootServerName), false);

        // Passes "true" or "false" as the rtl query value.
        RegisterClientScriptResourceInHeader("./include-ext.js?rtl=" + isRTLSupported.ToString().ToLower(), true);

        RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=rtl.js", true);
        RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=i18n.js", true);
        // Declared false for everyone and set to true by the next inline script only when a
        // session user exists.
        RegisterClientScriptResourceInHeader(" var isLogged = false;", false);
        RegisterClientScriptResourceInHeader(string.Format("var _serverWSport = {0};", ServerWSPort()), false);


        if (IsLogged)
        {
            RegisterClientScriptResourceInHeader("isLogged = true;", false);
            RegisterClientScriptResourceInHeader(GetRightsScript(), false);
            RegisterClientScriptResourceInHeader(GetConfigurationScript(), false);
            // The refresh interval is written raw as a number, defaulting to 10000 when the
            // setting is absent.
            RegisterClientScriptResourceInHeader(" var clockRefreshTime = " + ((ConfigurationManager.AppSettings["DesktopTimeRefresh"] != null) ? ConfigurationManager.AppSettings["DesktopTimeRefresh"].ToLower() : "10000") + "; ", false);

            WebDesktopApp.WS_Configuration.WS_Configuration ws_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
            var popupEnabled = ws_configuration.GetEnableNotifPopups();
            if (popupEnabled != null && popupEnabled.Rows.Count > 0)
            {
                foreach (DataRow row in popupEnabled.Rows)
                {
                    // Each row becomes a global variable named by ParamName. ParamValue "1" maps
                    // to true and anything else to false, so a row NOTIF_POPUP_EVENT_ENABLED with
                    // value "1" yields "var NOTIF_POPUP_EVENT_ENABLED = true;".
                    RegisterClientScriptResourceInHeader(" var " + row["ParamName"].ToString() + " = " + ((row["ParamValue"].ToString() == "1") ? "true" : "false") + "; ", false);
                }
            }
            else
            {
                // With no configuration rows, all three popup flags default to true.
                RegisterClientScriptResourceInHeader(" var NOTIF_POPUP_EVENT_ENABLED = true;\r\n" +
                                                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tvar NOTIF_POPUP_STRATEGY_ENABLED = true;\r\n" +
                                                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tNOTIF_POPUP_SYSTEM_ALARM_ENABLED = true; ", false);
            }

            RegisterClientScriptResourceInHeader(GetApplicationLauncherUri(), false);

            WebDesktopApp.WS_Configuration.WS_Configuration ws_config = new WS_Configuration();
            // Yields 60 only when the parameter query returns no rows; see GetEventsPollingTime
            // for how other values map.
            int eventsPollingTime = GetEventsPollingTime(ws_config);

            RegisterClientScriptResourceInHeader(" var eventsPollingTime = " + eventsPollingTime.ToString() + ";", false);

            var ws_gartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

            var assignUsers = GetAssignUsers(ws_gartatro);
            // The array is inlined as a JavaScript literal, for example "var assignUsersJson =
            // [];" when no users are returned.
            RegisterClientScriptResourceInHeader(" var assignUsersJson = " + assignUsers + ";", false);

            // Inside this branch the session user exists, and _currentUser was read from the same
            // session key in Page_Load.
            RegisterClientScriptResourceInHeader(string.Format(" var UTID = {0};", _currentUser?._iUserID), false);

            RegisterClientScriptResourceInHeader("js/jscrollpane.min.js", true);
            RegisterClientScriptResourceInHeader("js/main.js", true);
            RegisterClientScriptResourceInHeader("js/functions.js", true);
            RegisterClientScriptResourceInHeader("js/zIndexManager.js", true);

            RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=RTM.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/Ext.ux/Ext.ux.Hashtable.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/OmniaDesktop.js", true);
            RegisterClientScriptResourceInHeader("OmniaModulesHandler.ashx?fileId=layout-modules.js", true);
            RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=commonActions.js", true);
            RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=i18nMapHelper.js&cache=1", true);

            // Notifications sessionStorage cleanup handling
            DateTime utcNow = DateTime.UtcNow;
            // The start time is set one minute before now, in UTC, and written as an ISO-style
            // string with a Z suffix.
            utcNow = utcNow.AddMinutes(-1);
            string notificationSessionStartDateTimeUtc = utcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            RegisterClientScriptResourceInHeader(@" var notificationSessionStartDateTimeUtc = '" + notificationSessionStartDateTimeUtc + @"';", false);

            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar_Base.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar_Events.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar_Alarms.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationBar.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar.js", true);
        }


        // Styles are appended after all scripts; the RTL layout adds its two stylesheets and the
        // left-to-right layout adds only the sidebar sheet.
        if (isRTLSupported)
        {
            RegisterClientStyleResourceInHeader("css/desktop-rtl.css");
            RegisterClientStyleResourceInHeader("css/NotificationSideBar-rtl.css");

        }
        else
        {
            RegisterClientStyleResourceInHeader("css/NotificationSideBar.css");
        }

        RegisterClientStyleResourceInHeader("../../UI/omnia2-buttons.css");
    }

    private int ServerWSPort()
    {
        int serverWScustomPort;
        // A missing or non-numeric setting leaves 0 after TryParse.
        int.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out serverWScustomPort);
        
        // Any value that is not positive falls back to 8082; "9000" gives 9000, while "abc" and
        // "-1" give 8082.
        serverWScustomPort = (serverWScustomPort > 0) ? serverWScustomPort : 8082;

        return serverWScustomPort;
    }

    protected void changeLanguage(object sender, EventArgs e)
    {
        // Only reacts when the dropdown itself raised the postback, the same test Page_Load uses
        // to skip its work.
        bool isCalled = HttpContext.Current.Request.Params.Get(postEventSourceID) == "_languageList";

        if (isCalled == true)
        {
            // Redirects to Default.aspx with the selected culture name as the lang value.
            Response.Redirect("Default.aspx?lang=" + this._languageList.Items[this._languageList.SelectedIndex].Value);
        }
    }

    protected string GetRightsScript()
    {
        StringBuilder sb = new StringBuilder();
        OmniaUserRights rightsInBlue =
            OmniaUserRights
                .GetRightsFromSession(Session);

        // Both checks are made against the SYSTEM object type with id 0, and each result becomes a
        // JavaScript boolean.
        var showDownloads = rightsInBlue.UserCan("DOWNLOADS_VIEWER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);
        var showEventNotifications = rightsInBlue.UserCan("EVENT_NOTIFICATIONS_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);

        sb.Append("var showDownloads = " + (showDownloads ? "true" : "false") + ";");
        sb.Append("var showEventNotifications = " + (showEventNotifications ? "true" : "false") + ";");

        return sb.ToString();
    }


    protected string GetConfigurationScript()
    {
        StringBuilder sb = new StringBuilder();
        OmniaUserRights rightsInBlue =
            OmniaUserRights
                .GetRightsFromSession(Session);

        // The setting is lowercased and written raw, so "True" becomes the JavaScript literal
        // true; an absent key gives false.
        string alarmSound = (ConfigurationManager.AppSettings["AlarmSound"] != null) ? ConfigurationManager.AppSettings["AlarmSound"].ToLower() : "false";
        sb.Append("var useAlarmSound = " + alarmSound + ";");
        
        return sb.ToString();
    }

    protected bool IsLogged
    {
        get
        {
            // A missing key casts to null, so this is false when no user is stored.
            return ((User)Session["currentUser"]) != null;
        }
    }

    protected User CurrentUser
    {
        get
        {
            return (User)Session["currentUser"];
        }
    }

    [WebMethod]
    private static bool PopulateNotifierSession(int instanceID, string AlarmDescription, string Description)
    {
        // Keeps a per-session table of alarm notifications that the client fills through this
        // method and marks through setAlarmAsSeenOnSession.
        DataTable notifierTable = null;
        if (HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
        {
            notifierTable = (DataTable)HttpContext.Current.Session["SystemAlarmsNotifier"];
        }
        else
        {

            // Columns added by name only are string-typed, so ids and the false flag are stored as
            // text, for example "5" and "False".
            notifierTable = new DataTable();
            notifierTable.Columns.Add("SoftwareModuleAlarmInstanceID");
            notifierTable.Columns.Add("AlarmDescription");
            notifierTable.Columns.Add("Description");
            notifierTable.Columns.Add("AlreadySeen");
        }

        bool found = false;
        // The whole table is scanned; an id already present is not added again, which keeps one
        // row per alarm instance.
        foreach (DataRow row in notifierTable.Rows)
        {
            if (Convert.ToInt32(row["SoftwareModuleAlarmInstanceID"]) == instanceID)
            {
                found = true;
            }
        }

        if (!found)
        {
            notifierTable.Rows.Add(new object[] { instanceID, AlarmDescription, Description, false });
        }

        // The table is written back so a newly created table is kept for later calls.
        HttpContext.Current.Session["SystemAlarmsNotifier"] = notifierTable;

        // Returns true whether or not a row was added.
        return true;
    }

    [WebMethod]
    public static bool setAlarmAsSeenOnSession(int instanceID)
    {
        // Returns false when no table exists yet or no row matches.
        if (HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
        {
            DataTable notifierTable = (DataTable)HttpContext.Current.Session["SystemAlarmsNotifier"];
            foreach (DataRow row in notifierTable.Rows)
            {
                // Only the first matching row is changed, then the method returns true.
                if (Convert.ToInt32(row["SoftwareModuleAlarmInstanceID"]) == instanceID)
                {
                    row["AlreadySeen"] = true;
                    return true;
                }
            }
        }

        return false;
    }

    private string GetMenuDescription(object translationKey, object Name, object Description)
    {
        string translated = "";

        // With no translation key, the Description value is used, or "" when that is also null.
        // Otherwise the key is looked up in MenuResources, and a key with no resource yields null,
        // which becomes "".
        object obj = translationKey == DBNull.Value ? (Description == DBNull.Value ? "" : (string)Description) : (object)HttpContext.GetGlobalResourceObject("MenuResources", (string)translationKey);

        if (obj != null)
        {
            translated = obj.ToString();
        }

        // Every result passes through Util.ToJSString before it is returned.
        translated = Util.ToJSString(translated);

        return translated;
    }

    private string GetMenuItemText(DataRow menuRow)
    {
        string text = "";

        // Reads the TranslationKey, Name and Description columns, so the row must contain all
        // three.
        object obj = GetMenuDescription(menuRow["TranslationKey"], menuRow["Name"], menuRow["Description"]);

        // A null result becomes an empty string.
        if (obj != null)
        {
            text = obj.ToString();
        }

        return text;
    }

    protected string WelcomeMessage
    {
        get
        {
            // Produces "label first last", for example "Welcome Ana Ruiz". With no user, it is the
            // label followed by a trailing space.
            string WelcomeMessagePattern = "{0} {1}";
            string welcomeMessageLabel = (string)GetGlobalResourceObject("WebResources", "WelcomeLabel");
            string userName = GetUserName();
            return string.Format(WelcomeMessagePattern, welcomeMessageLabel, userName);
        }
    }

    private string GetUserName()
    {
        WebDesktopApp.WS_Access.User currentUser = CurrentUser;
        if (currentUser != null)
        {
            return string.Format("{0} {1}", currentUser._strFirstName, currentUser._strLastName);
        }
        return string.Empty;
    }

    protected string GetSystemName()
    {
        string systemName = "";
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external DTDs and entities in the file are not fetched.
        xmlDoc.XmlResolver = null;

        try
        {
            // The license file sits in a WebData folder one level above the application root.
            string xml = Server.MapPath("~/../WebData/license.xml");
            xmlDoc.Load(xml);
            // A missing file, bad XML or a missing node all throw and are swallowed below, leaving
            // the name empty.
            systemName = xmlDoc.SelectSingleNode("/omnia/system").InnerText;
        }
        catch { }

        if (systemName.Length == 0)
        {
            // The empty case is replaced by "System" so the title and header never show a blank
            // system name.
            systemName = "System";
        }

        return systemName;
    }

    private void BuildLockScreenPage(string userName, bool error, string message)
    {
        // The language list and labels are filled only on the first request; the visibility
        // settings below are applied on every call.
        if (!IsPostBack)
        {
            // sets the language list
            CultureInfo currentCulture = new CultureInfo(new CultureInfo((string)Session["Culture"]).KeyboardLayoutId);

            ArrayList supportedCultures = OmniaResourcesProvider.SQLiteResourceProviderFactory.GetSupportedCultures();
            // The loop starts at index 1, so the first entry of the supported list is never shown.
            for (int i = 1; i < supportedCultures.Count; i++)
            {
                string culture = Convert.ToString(supportedCultures[i]);
                if (culture == "")
                {
                    // An empty culture name is treated as "en".
                    culture = "en";
                }

                try
                {
                    // Names unknown to .NET are skipped. Construction errors are logged with their
                    // stack trace and the loop continues.
                    if (DoesCultureExist(culture))
                    {
                        CultureInfo cultureInfo = new CultureInfo(new CultureInfo(culture).KeyboardLayoutId);
                        ListItem item = new ListItem(cultureInfo.DisplayName, culture);
                        _languageList.Items.Add(item);
                        if (cultureInfo.TwoLetterISOLanguageName == currentCulture.TwoLetterISOLanguageName)
                        {
                            // The entry matching the session language is selected; if several
                            // match, the last one wins.
                            _languageList.SelectedIndex = _languageList.Items.Count - 1;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.StackTrace);
                }
            }


            lblPassword.InnerHtml = GetGlobalResourceObject("WebResources", "PasswordLabel").ToString();
            txtUsername.Value = userName;
            // The user name is HTML-encoded before it goes into the lock banner markup.
            loggedUser.InnerHtml = "<img src=\"images/modules/break-icon.png\" style=\"top:12px;right:5px;position: relative;\"/> Login Again " + HttpUtility.HtmlEncode(userName);

            if (isRTLSupported)
            {
                // RTL adds right and bottom margins to the label style.
                lblPassword.Attributes.Add("style", "color: #fff;margin-right: 43px!important;margin-bottom: 3px!important;");
            }
            else
            {
                lblPassword.Attributes.Add("style", "color: #fff;");
            }

        }

        pnlLogin.Visible = true;
        pnlDashboardItems.Visible = false;
        // The lock view hides username, domain and language inputs and shows the logged-user
        // banner and logout button instead.
        pnlUsername.Visible = false;
        _domainList.Visible = false;
        lblDomain.Visible = false;
        _languageList.Visible = false;
        lblLanguage.Visible = false;
        pnlWelcomeMessage.Visible = false;
        pnlLoginWelcomeMessage.Visible = false;
        loggedUser.Visible = true;
        btnLogout.Visible = true;

        // The message is written only when error is set and the text is non-empty, but the error
        // container is shown in every case.
        if (error && !string.IsNullOrEmpty(message))
        {
            pnlError.InnerHtml = message;
        }

        pnlErrorContainer.Visible = true;
    }

    private void BuildLogin(bool error, string message)
    {
        if (!IsPostBack)
        {
            // sets the language list
            CultureInfo currentCulture = new CultureInfo(new CultureInfo((string)Session["Culture"]).KeyboardLayoutId);

            ArrayList supportedCultures = OmniaResourcesProvider.SQLiteResourceProviderFactory.GetSupportedCultures();
            // Same culture list logic as BuildLockScreenPage: index 0 is skipped, empty becomes
            // "en", and unknown names are skipped.
            for (int i = 1; i < supportedCultures.Count; i++)
            {
                string culture = Convert.ToString(supportedCultures[i]);
                if (culture == "")
                {
                    culture = "en";
                }

                try
                {
                    if (DoesCultureExist(culture))
                    {
                        CultureInfo cultureInfo = new CultureInfo(new CultureInfo(culture).KeyboardLayoutId);
                        ListItem item = new ListItem(cultureInfo.DisplayName, culture);
                        _languageList.Items.Add(item);
                        if (cultureInfo.TwoLetterISOLanguageName == currentCulture.TwoLetterISOLanguageName)
                        {
                            _languageList.SelectedIndex = _languageList.Items.Count - 1;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.StackTrace);
                }
            }

            // set the list of domains available to login with.
            object[][] ad = GetActiveDomains();
            // Domains are listed only when there are at least two. Each item shows the name and
            // carries the url as its value.
            if (ad.Length > 1)
            {
                for (int i = 0; i < ad.Length; i++)
                {
                    _domainList.Items.Add(new ListItem(ad[i][0].ToString(), ad[i][1].ToString()));
                }
            }

            lblUsername.InnerHtml = GetGlobalResourceObject("WebResources", "UsernameLabel").ToString();
            lblPassword.InnerHtml = GetGlobalResourceObject("WebResources", "PasswordLabel").ToString();
            lblLanguage.InnerHtml = GetGlobalResourceObject("WebResources", "LanguageLabel").ToString();
            lblDomain.InnerHtml = GetGlobalResourceObject("WebResources", "DomainLabel").ToString();
            btnLogin.Value = GetGlobalResourceObject("WebResources", "LoginLabel").ToString();

            if (isRTLSupported)
            {
                // The same RTL margin style is applied to all four labels.
                lblUsername.Attributes.Add("style", "color: #fff;margin-right: 43px!important;margin-bottom: 3px!important;");
                lblPassword.Attributes.Add("style", "color: #fff;margin-right: 43px!important;margin-bottom: 3px!important;");
                lblLanguage.Attributes.Add("style", "color: #fff;margin-right: 43px!important;margin-bottom: 3px!important;");
                lblDomain.Attributes.Add("style", "color: #fff;margin-right: 43px!important;margin-bottom: 3px!important;");
            }
            else
            {
                lblUsername.Attributes.Add("style", "color: #fff;");
                lblPassword.Attributes.Add("style", "color: #fff;");
                lblLanguage.Attributes.Add("style", "color: #fff;");
                lblDomain.Attributes.Add("style", "color: #fff;");
            }

        }

        pnlLogin.Visible = true;
        btnLogout.Visible = false;
        pnlDashboardItems.Visible = false;
        loggedUser.Visible = false;
        pnlWelcomeMessage.Visible = false;
        pnlLoginWelcomeMessage.Visible = true;
        if (error && !string.IsNullOrEmpty(message))
        {
            pnlError.InnerHtml = message;
        }
        // Unlike the lock view, the error container is shown only when error is true.
        pnlErrorContainer.Visible = error;
    }

    private static bool DoesCultureExist(string cultureName)
    {
        // Compares case-insensitively against every culture .NET knows, enumerating the full list
        // on each call.
        return CultureInfo.GetCultures(CultureTypes.AllCultures)
               .Any(culture => string.Equals(culture.Name, cultureName,
                   StringComparison.CurrentCultureIgnoreCase));
    }

    public DataTable ReverseRowsInDataTable(DataTable inputTable)
    {
        // Clone copies the schema only, so the output starts empty but with the same columns.
        DataTable outputTable = inputTable.Clone(); // start with cloning

        // Rows are imported from last to first, so A, B, C becomes C, B, A; an empty input gives
        // an empty table with the schema.
        for (int i = inputTable.Rows.Count - 1; i >= 0; i--)
        {
            outputTable.ImportRow(inputTable.Rows[i]);
        }

        return outputTable;
    }

    private void BuildDesktop(WebDesktopApp.WS_Access.User CurrentUser)
    {
        pnlLogin.Visible = false;
        pnlDashboardItems.Visible = true;

        pnlWelcomeMessage.Visible = true;
        pnlLoginWelcomeMessage.Visible = false;

        // The value 4 is used when the setting is missing or not an integer; the parse exception
        // is caught and a warning is logged.
        int mapServerType = 4; //4 == MapServerType.MapGuide

        try
        {
            mapServerType = int.Parse(ConfigurationManager.AppSettings["MapServerType"]);
        }
        catch
        {
            Logger.Warning("unable to read MapServerType key in Web.config, using default value: 4");
        }

        Global.SwitchMapServer(mapServerType);
        // load the dashboard here from the database
        WebDesktopApp.WS_Configuration.WS_Configuration ws_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // Passes -1 to the dashboard query; the markup below is rebuilt from an empty string.
        DataTable DashboardTable = ws_configuration.GetUIDashboardItems(-1);
        pnlDashboardItems.InnerHtml = "";

        for (int x = 0; x < DashboardTable.Rows.Count; x++)
        {
            DataRow row = DashboardTable.Rows[x];
            int ColumnID = (int)row["ColumnID"];

            // Type 0 = ICON
            // Type 1 = MENU

            int RowID = (int)row["RowID"];

            // True when no other item in the same row has a higher column, which marks the last
            // cell with the "fourth" class. For example, with columns 0 to 3 in a row, only column
            // 3 gets it.
            bool AddLastChild = DashboardTable.Select("RowID = " + RowID.ToString() + " AND ColumnID > " + ColumnID.ToString()).Length == 0;

            if ((int)row["Type"] == 0)
            {
                string itemText = HttpUtility.HtmlEncode(GetMenuItemText(row));
                string itemModuleIdentifier = (string)row["ModuleIdentifier"];
                // The text was HTML-encoded and is then escaped for JavaScript before being placed
                // in the onclick handler.
                string onClick = string.Format("openWindow(\"" + itemModuleIdentifier + "\", \"" + Util.ToJSString(itemText) + "\")");
                string BigIconURL = row["DashboardBigIconURL"].ToString();
                string DashboardItem =
                    "\r\n" +
                    "                <li class='" + (AddLastChild ? "fourth" : "") + "'>\r\n" +
                    "                    <a onclick='" + onClick + "' style='z-index:100;cursor:pointer; background: url(images/" + BigIconURL + ");' class='overlay-link' rel='#overlay'>\r\n" +
                    "                        <span>" + itemText + "</span>\r\n" +
                    "                    </a>\r\n" +
                    "                </li>\r\n" +
                    "            ";
                pnlDashboardItems.InnerHtml += DashboardItem;
            }
            else if ((int)row["Type"] == 1)
            {
                string DashboardMenu = "";

                // All rows sharing this RowID and ColumnID are grouped into one list item of
                // half-size links.
                DataRow[] MenuItems = DashboardTable.Select("RowID = " + RowID.ToString() + " AND ColumnID = " + ColumnID.ToString());

                for (int y = 0; y < MenuItems.Length; y++)
                {
                    string itemText = HttpUtility.HtmlEncode(GetMenuItemText(MenuItems[y]));
                    string itemModuleIdentifier = (string)MenuItems[y]["ModuleIdentifier"];
                    string onClick = string.Format("openWindow(\"" + itemModuleIdentifier + "\", \"" + Util.ToJSString(itemText) + "\")");
                    string smallIconURL = MenuItems[y]["DashboardSmallIconURL"].ToString();
                    string menuItem =
                            "\r\n" +
                            "                                <div class='halfsize'>\r\n" +
                            "                                    <a onclick='" + onClick + "' style='z-index:100;cursor:pointer; background: url(images/" + smallIconURL + ");' class='overlay-link halfsize' rel='#overlay'>\r\n" +
                            "                                        <span>" + itemText + "</span>\r\n" +
                            "                                    </a>\r\n" +
                            "                                </div>\r\n" +
                            "                                ";
                    DashboardMenu += menuItem;
                    // Advances x past each grouped row, which assumes the grouped rows sit next to
                    // each other starting at x. For example, entering at x=3 with three rows
                    // leaves x=6.
                    x++;
                }

                // Steps back one place because the outer loop increments x again. In the example,
                // x becomes 5, the loop moves it to 6, and processing resumes at the first row not
                // yet rendered.
                x--;

                string DashboardItem =
                    "\r\n" +
                    "                    <li class='" + (AddLastChild ? "fourth" : "") + "'>\r\n" +
                    "                        " + DashboardMenu + "\r\n" +
                    "                    </li>\r\n" +
                    "                    ";

                pnlDashboardItems.InnerHtml += DashboardItem;
            }
        }
    }


    public bool showServersDropdownList()
    {
        bool returnValue = false;
        object[][] adomain = GetActiveDomains();

        // True only when there are at least two domain entries, the same threshold BuildLogin uses
        // for filling the dropdown.
        if (adomain.Length > 1)
        {
            returnValue = true;
        }

        return returnValue;
    }

    ///// <summary>
    ///// Gets domains and urls from the web service; domain validation data is read from the database.
    ///// </summary>
    ///// <returns></returns>
    private object[][] GetActiveDomains()
    {
        ArrayList dl = new ArrayList();
        var ws = new WebDesktopApp.WS_Access.WS_Access2();

        var items = ws.GetServersList();

        var ws_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();

        // The "Authentication" section supplies the optional DefaultAuthentication parameter.
        var authenticationConfig = ws_configuration.GetSystemParametersBySection("Authentication");

        // *1 get default auth if any
        var defaultAuthNode = authenticationConfig.AsEnumerable().FirstOrDefault(r => r.Field<string>("ParamName").Equals("DefaultAuthentication"));
        // Null when no such row exists, in which case no entry is moved to the front.
        var defaultAuth = defaultAuthNode?.Field<string>("ParamValue");

        if (items != null)
        {
            // *2 try to order items returned from DB if default is given
            var orderedItems = items.AsEnumerable()
                .OrderByDescending(r =>
                {
                    return !string.IsNullOrWhiteSpace(defaultAuth) && (r.Field<string>("Name") ?? string.Empty).Equals(defaultAuth);
                });

            foreach (DataRow row in orderedItems)
            {
                string name = "";
                string url = "";

                // A row with neither name nor url is shown under the localized local-login label
                // with an empty url.
                if (row["Name"] == DBNull.Value && row["Url"] == DBNull.Value)
                {
                    name = GetGlobalResourceObject("MenuResources", "LDAPLocalLabel").ToString();
                    dl.Add(new object[2] { name, url });
                }
                else
                {
                    if (row["Name"] != DBNull.Value)
                    {
                        name = row["Name"].ToString();
                    }

                    if (row["Url"] != DBNull.Value)
                    {
                        url = row["Url"].ToString();
                    }

                    dl.Add(new object[2] { name, url });
                }

            }

        }


        // Returns two-element {name, url} arrays, and an empty array when the service returns no
        // list.
        return (object[][])dl.ToArray(typeof(object[]));
    }

    private DirectoryEntry IsAuthenticatedOnLdap(string domain, string username, string pwd)
    {

        DirectoryEntry de = null;

        // An empty domain skips the directory and returns null.
        if (domain != "")
        {
            // The user's own credentials are used for the bind, so a wrong password fails at the
            // bind below.
            DirectoryEntry entry = new DirectoryEntry(domain, username, pwd, AuthenticationTypes.Secure);

            try
            {

                // Bind to the native AdsObject to force authentication.

                Object obj = entry.NativeObject;

                DirectorySearcher search = new DirectorySearcher(entry);

                // The username is escaped so its characters cannot change the filter's structure.
                search.Filter =
                    "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")";

                search.PropertiesToLoad.Add("cn");

                // No match returns null, which the caller treats as a failed login even when the
                // bind succeeded.
                SearchResult result = search.FindOne();

                if (result != null)
                {
                    Logger.Error("error ");
                    // A found account returns its directory entry; the caller only checks it for
                    // null.
                    de = result.GetDirectoryEntry();

                }

            }
            catch (Exception exx)
            {

                Logger.Error("error in server");
                Logger.Error(exx.Message);
                Logger.Error(exx.InnerException);
                // Any bind or search failure is logged and reported as null, which means not
                // authenticated.
                de = null;
            }
        }

        return de;

    }

    private static string EscapeLdapFilterValue(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            // Null and empty input are returned unchanged.
            return value;
        }

        StringBuilder escaped = new StringBuilder();
        foreach (char ch in value)
        {
            switch (ch)
            {
                // Each special filter character becomes a backslash followed by its two hex
                // digits; for example "a*b(c)" becomes "a\2ab\28c\29".
                case '\\': escaped.Append("\\5c"); break;
                case '*': escaped.Append("\\2a"); break;
                case '(': escaped.Append("\\28"); break;
                case ')': escaped.Append("\\29"); break;
                case '\0': escaped.Append("\\00"); break;
                default: escaped.Append(ch); break;
            }
        }

        return escaped.ToString();
    }

    private string GetApplicationLauncherUri()
    {
        var ws_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // A built-in default endpoint is used when the parameter is missing or blank.
        var uri = "http://localhost:57666/api/commands"; // DEFAULT VALUE

        var queryResult = ws_configuration.GetSystemParameter("APPLICATION_LAUNCHER_ENDPOINT");

        // Only column 1 of the first row is used, unlike GetEventsPollingTime, which scans the
        // rows for the first non-empty value.
        if(queryResult != null && queryResult.Rows.Count > 0 && string.IsNullOrWhiteSpace(queryResult.Rows[0][1] as string) == false)
        {
            uri = queryResult.Rows[0][1] as string;
        }

        // Returns a JavaScript statement that declares the endpoint as a single-quoted string.
        return " var applicationLauncherUri = '" + uri + "';";
    }
}

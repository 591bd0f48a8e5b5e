/*
 * Renders one web page that shows a login form, a lock screen or the signed-in dashboard,
 * depending on session state, the "action" query value and whether the request is a postback.
 * Page_Load chooses the branch. A login postback is checked against the directory server picked in
 * the domain dropdown, or against the local user store when no server is picked. A successful
 * login puts the User in Session["currentUser"], sets a forms cookie and redirects, so the next
 * GET builds the desktop. BuildHeader runs on every load except a language change. It adds script
 * and style tags to the head in call order through a per-request index. When a user is signed in,
 * it also writes JavaScript globals taken from rights, settings and service lookups. Two static
 * page methods keep a per-session table of alarm notifications.
 */
using System;
using System.Collections;
using System.Data;
using System.Configuration;
using System.Security.Principal;
using System.Diagnostics;
using System.Linq;

using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.DirectoryServices;
using OmniaResourcesProvider;
using System.Xml;
using WebDesktopApp.WS_Access;
using System.Data.SqlTypes;
using log4net;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;
using System.Globalization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

public partial class Omnia2_frameworks_omnia_desktop_Default :System.Web.UI.Page
{
    #region globalEvents

    /// <summary>
    /// Copy of Session["currentUser"] taken at the start of Page_Load, before any Session.Clear.
    /// This is why the goOnBreak branch can still see the user after the session has been emptied.
    /// It may be null.
    /// </summary>
    private User _currentUser;

    /// <summary>
    /// Runs on every request. A first GET shows login, lock screen or desktop. A postback from the
    /// login button authenticates and either redirects or shows the login form again with an error.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += Page_PreRender;
        // When the postback came from the language dropdown, the whole body is skipped and
        // changeLanguage does the redirect, so no header or panels are built for that request.
        bool languageChanged = System.Web.HttpContext.Current.Request.Params.Get("__EVENTTARGET") == nameof(_languageList);

        this._currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];
        var service = new WebDesktopApp.WS_Access.WS_Access2();
        if (!languageChanged)
        {
            // Any non-null action value empties the session but copies Culture across, so logout
            // and break start clean while keeping the chosen language. After this, IsLogged is
            // false for the rest of the request.
            string action = Request["action"];
            if (action != null)
            {
                string culture = (string)this.Session["Culture"];
                this.Session.Clear();
                System.Web.HttpContext.Current.Session["Culture"] = culture;
            }

            bool isLogout = false;
            if (action == "logout")
            {
                isLogout = true;
            }

            // Must run before BuildHeader and BuildLogin, which read Session["Culture"] and
            // localized resources.
            OMNIAPage.MyInitializeCulture(Session, Request);
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["CustomLogo"]))
            {
                // The setting is split on "|||". Part 0, prefixed with "../../", is the image URL,
                // and parts 3 and 4 are width and height; parts 1 and 2 are not read here. With
                // fewer than five parts, arr[3] throws. Example: "img/logo.png|||x|||y|||120|||40"
                // gives URL "../../img/logo.png", width 120 and height 40.
                var arr = ("../../" + ConfigurationManager.AppSettings["CustomLogo"].ToString()).Split(new[] { "|||" }, StringSplitOptions.None);
                CustomLogo.ImageUrl = arr[0];
                CustomLogo.Width = Convert.ToInt32(arr[3]);
                CustomLogo.Height = Convert.ToInt32(arr[4]);
                CustomLogo.Visible = true;
            }

            if (RTL.IsSupported(Session))
            {
                // Direction is set on the body element only if the page has a control with the ID
                // MasterBody.
                System.Web.UI.HtmlControls.HtmlControl htmlControl = (System.Web.UI.HtmlControls.HtmlControl)this.FindControl("MasterBody");
                if (htmlControl != null)
                {
                    htmlControl.Attributes.Add("dir", "rtl");
                }
            }


            // Called before the branches, so the same head scripts and styles go out for login,
            // lock screen and desktop. Its IsLogged check sees the session after any clear above.
            BuildHeader();
            if (!IsPostBack)
            {
                // The break check comes first. A session on break has its break ended and its user
                // dropped, and the login form is shown with an error, even when a user was stored.
                if (service.CheckUserOnBreak(Session.SessionID))
                {
                    service.LogUserEndBreak(Session.SessionID);
                    Session["currentUser"] = null;
                    this.BuildLogin(true, "SessionUI Expired");
                }

                else if (IsLogged)
                {
                    BuildDesktop(CurrentUser);
                }
                else if (action == "goOnBreak" && _currentUser != null)
                {
                    // Reached only when action is goOnBreak. The session was cleared above, but
                    // _currentUser still holds the user read earlier, so the lock screen can
                    // prefill the name.
                    BuildLockScreenPage(_currentUser._strUsername, false, "");
                }
                else if (isLogout)
                {
                    // Records the logout time and closes any open break for this session ID before
                    // showing the login form with an error flag.
                    service.UpdateLogoutUserTime(Session.SessionID);
                    service.LogUserEndBreak(Session.SessionID);
                    BuildLogin(true, "SessionUI Expired");
                }
                else
                {
                    BuildLogin(false, "");
                }
            }
            else
            {

                // Domain values are server URLs from GetActiveDomains. The local entry has an
                // empty URL, and the list stays empty when there is only one domain. In both cases
                // SelectedValue is empty and the local path below is taken.
                string serverName = _domainList.SelectedValue;
                if (serverName != null && serverName.Length > 0)
                {

                    // The username is lowercased for the directory bind and for every local table
                    // comparison. The password is passed unchanged. A null result means the bind
                    // or the search failed.
                    DirectoryEntry ldapEntry = this.IsAuthenticatedOnLdap(serverName, txtUsername.Value.ToLowerInvariant(), txtPassword.Value);
                    if (ldapEntry != null)
                    {
                        var displayName = "";
                        string unixUserName = "";
                        try
                        {
                            // A missing attribute gives an empty value collection, so [0] throws.
                            // The empty catch leaves the name as "".
                            displayName = ldapEntry.Properties["displayName"][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            unixUserName = ldapEntry.Properties["givenName"][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        string sn = "";
                        try
                        {
                            sn = ldapEntry.Properties["sn"][0].ToString();
                        }
                        catch (Exception)
                        {
                            sn = "";
                        }

                        // This User instance is replaced by the result of AuthenticateUser before
                        // it is used.
                        User user = new User();
                        DataTable usersTable = service.GetUserList3();
                        int userID = 0;
                        int userBySameName = 0;
                        // Looks for the local row whose UserName equals the lowercased login and
                        // whose Url equals the chosen server. If several rows match, the last one
                        // wins.
                        for (int i = 0; i < usersTable.Rows.Count; i++)
                        {
                            DataRow row = usersTable.Rows[i];
                            string userName = row["UserName"].ToString();
                            string url = row["Url"].ToString();
                            if (userName == txtUsername.Value.ToLowerInvariant())
                            {
                                if (url == serverName)
                                {
                                    userID = (int)row["UserID"];
                                }
                                userBySameName++;
                            }
                        }

                        // No local row exists for this user on this server. UpdateUser is called
                        // with ID 0 and the directory's givenName and sn, then the list is read
                        // again. The rescan matches on name only and takes the first row with that
                        // name.
                        if (userID == 0)
                        {
                            service.UpdateUser(userID, txtUsername.Value.ToLowerInvariant(), unixUserName, sn, serverName, false, 0, null);
                            usersTable = service.GetUserList3();
                            for (int i = 0; i < usersTable.Rows.Count; i++)
                            {
                                DataRow row = usersTable.Rows[i];
                                if (row["UserName"].ToString() == txtUsername.Value.ToLowerInvariant())
                                {
                                    userID = (int)row["UserID"];
                                    break;
                                }
                            }
                        }

                        // A userID still at 0 means no local row could be found or created, and
                        // the login is rejected in the else branch.
                        if (userID != 0)
                        {
                            // The directory bind has already succeeded, but the local service must
                            // still return a User for this server before the session is set.
                            user = service.AuthenticateUser(txtUsername.Value.ToLowerInvariant(), txtPassword.Value, serverName);
                            if (user != null)
                            {
                                if (user._bEnabled)
                                {
                                    // Success order: log the access, store the user in session,
                                    // write the audit entry, issue a non-persistent forms cookie
                                    // named first name + last name + "localDomain", then redirect.
                                    // The next GET then sees IsLogged and builds the desktop.
                                    service.RegisterUserAccess(Session.SessionID, user._iUserID, OMNIAPage.GetClientIp(), "Access");
                                    Session["currentUser"] = user;
                                    OMNIAPage.LogUserAction("Audit", "LOGIN_ACCESS");

                                    System.Web.Security.FormsAuthentication.SetAuthCookie(user._strFirstName + user._strLastName + "localDomain", false);
                                    Response.Redirect("~\\Default.aspx");
                                    return;
                                }
                                else
                                {
                                    // Disabled accounts are logged with the typed username and
                                    // shown the localized AccountNotEnabledLabel text.
                                    service.RegisterUserAccess(Session.SessionID, user._iUserID, OMNIAPage.GetClientIp(), "Account not enabled - '" + txtUsername.Value + "'");
                                    OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");
                                    BuildLogin(true, this.GetGlobalResourceObject("MenuResources", "AccountNotEnabledLabel").ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // user is null in this branch, so the access log gets a null user
                                // ID.
                                service.RegisterUserAccess(Session.SessionID, user?._iUserID, OMNIAPage.GetClientIp(), "Invalid credentials - '" + txtUsername.Value + "'");
                                OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");
                                BuildLogin(true, this.GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString());
                                return;
                            }
                        }
                        else
                        {
                            //user not found in local database...
                            service.RegisterUserAccess(Session.SessionID, null, OMNIAPage.GetClientIp(), "Invalid credentials - '" + txtUsername.Value + "'");
                            OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");
                            BuildLogin(true, this.GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString());
                            return;
                        }
                    }
                    else
                    {
                        // The directory bind or the user search failed. This is reported as wrong
                        // credentials, the same as an unknown local user.
                        service.RegisterUserAccess(Session.SessionID, null, OMNIAPage.GetClientIp(), "Invalid credentials - '" + txtUsername.Value + "'");
                        OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");
                        BuildLogin(true, this.GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString());
                        return;
                    }
                }
                else
                {
                    //authentication local
                    LocalAutenticateUser(_currentUser?._strUsername);
                }
            }
        }
    }

    /// <summary>
    /// Attached in Page_Load and currently has an empty body.
    /// </summary>
    private void Page_PreRender(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns the event polling interval from the system parameter. The value is column 1 of the
    /// first row with a non-empty string there; with no rows the result is 60. int.TryParse writes
    /// 0 on failure, so when rows exist but the text is not a number, the result is 0 rather than
    /// 60. Example: rows (a, null) and (b, "30") give 30.
    /// </summary>
    private int GetEventsPollingTime(WS_Configuration ws_configuration)
    {
        DataTable dtTime = ws_configuration.GetSystemParameter("OMNIA_EVENT_POLLING_TIME_S");

        int resultTime = 60;

        string timeToString = string.Empty;            
        if (dtTime != null && dtTime.Rows.Count > 0)
        {
            foreach (DataRow row in dtTime.Rows)
            {
                timeToString = row[1] as string;
                if (!string.IsNullOrEmpty(timeToString))
                {
                    break;
                }                    
            }
            Int32.TryParse(timeToString, out resultTime);
        }
        return resultTime;
    }

        /// <summary>
        /// Returns a JSON array of {id, name} for the client's assignee list. Holders of the
        /// EVENT_ASSIGNMENT right get every assignable user (null user filter). Anyone else gets
        /// the list filtered by their own user ID. With no rows the result is "[]".
        /// </summary>
        private string GetAssignUsers(WS_Gartatro wsGartatro)
        {
            JArray userCheckboxesArray = new JArray();

            DataTable dtAssignUsers = new DataTable();


            if (OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCanAccess("EVENT_ASSIGNMENT"))
            {
                //Get All Users (from gui action)
                dtAssignUsers = wsGartatro.GetAssegneeOmniaUsers(null, null);
            }
            else
            {
                //Get just user logged
                //get the seted users
                dtAssignUsers = wsGartatro.GetAssegneeOmniaUsers(_currentUser._iUserID, null);
            }

            if (dtAssignUsers != null && dtAssignUsers.Rows.Count > 0)
            {
                foreach (DataRow row in dtAssignUsers.Rows)
                {
                    JObject userCheckbox = new JObject();
                    string firstName = row["FirstName"] != DBNull.Value ? row["FirstName"].ToString() : string.Empty;
                    string lastName = row["LastName"] != DBNull.Value ? row["LastName"].ToString() : string.Empty;
                    // Name is "Last First", or just the first name when the last name is blank.
                    // Example: FirstName "Ann", LastName "Lee" gives "Lee Ann"; a null LastName
                    // gives "Ann".
                    string fullName = string.IsNullOrWhiteSpace(lastName) ? firstName : lastName + " " + firstName;
                    userCheckbox.Add("id", row["userid"].ToString());
                    userCheckbox.Add("name", fullName);                    
                    userCheckboxesArray.Add(userCheckbox);
                }
            }

            return JsonConvert.SerializeObject(userCheckboxesArray);
        }

        /// <summary>
        /// Local login uses the typed username as is, not lowercased, and a null server, and
        /// ignores its userName parameter. On success it does the same session, cookie and audit
        /// steps as the directory path. It also ends any open break and saves the dropdown language
        /// into Session["Culture"] before redirecting.
        /// </summary>
        private void LocalAutenticateUser(string userName)
        {
            WebDesktopApp.WS_Access.WS_Access2 service = new WebDesktopApp.WS_Access.WS_Access2();

            User user = service.AuthenticateUser(txtUsername.Value, txtPassword.Value, null);
            if (user != null)
            {
                if (user._bEnabled)
                {
                    service.RegisterUserAccess(Session.SessionID, user._iUserID, OMNIAPage.GetClientIp(), "Access");
                    Session["currentUser"] = user;
                    OMNIAPage.LogUserAction("Audit", "LOGIN_ACCESS");

                    System.Web.Security.FormsAuthentication.SetAuthCookie(user._strFirstName + user._strLastName + "localDomain", false);

                    service.LogUserEndBreak(Session.SessionID);

                    string currentCulture = _languageList.Items[_languageList.SelectedIndex].Value;
                    System.Web.HttpContext.Current.Session["Culture"] = currentCulture;
                    
                    Response.Redirect("~\\Default.aspx");

                    return;
                }
                else
                {
                    service.RegisterUserAccess(Session.SessionID, user?._iUserID, OMNIAPage.GetClientIp(), "Account not enabled - '" + txtUsername.Value + "'");
                    OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");
                    BuildLogin(true, this.GetGlobalResourceObject("MenuResources", "AccountNotEnabledLabel").ToString());
                    return;
                }
            }
            else
            {
                service.RegisterUserAccess(Session.SessionID, user?._iUserID, OMNIAPage.GetClientIp(), "Invalid credentials - '" + txtUsername.Value + "'");
                OMNIAPage.LogUserAction("LoginFailed", "LOGIN_FAILED");
                BuildLogin(true, this.GetGlobalResourceObject("MenuResources", "UserPassWrong").ToString());
                return;
            }
        }
    #endregion

    #region Page methods

    /// <summary>
    /// Appends a link tag to the end of the head, so styles come after every script inserted
    /// through the indexed method.
    /// </summary>
    public void RegisterClientStyleResourceInHeader(string css)
    {
        Header.Controls.Add(new LiteralControl("<link rel='stylesheet' type='text/css' href='" + css + "' />"));
    }

    protected bool IsDebug => Session["debug"] != null && (bool)Session["debug"];

    /// <summary>
    /// Inserts a script tag into the head at a position kept in HttpContext.Items, then moves that
    /// position one forward. Scripts added in one request therefore appear in call order, ahead of
    /// head content that was already there. Example: first call at index 0, second at 1. isfile
    /// emits a src tag; otherwise the text becomes the inline script body.
    /// </summary>
    public void RegisterClientScriptResourceInHeader(string script, bool isfile)
    {
        // The index lives in per-request Items, not in a field, so every caller during this
        // request shares it. It starts again at 0 on the next request.
        object __ScriptResourceIndex = System.Web.HttpContext.Current.Items["__ScriptResourceIndex"];
        int index = 0;
        if (__ScriptResourceIndex != null)
        {
            index = (int)__ScriptResourceIndex;
        }
        if (isfile)
        {
            Page.Header.Controls.AddAt(index, new LiteralControl("<script src=\"" + script + "\" type=\"text/javascript\"></script>"));
        }
        else
        {
            Page.Header.Controls.AddAt(index, new LiteralControl("<script type=\"text/javascript\">" + script + "</script>"));
        }
        index++;
        System.Web.HttpContext.Current.Items["__ScriptResourceIndex"] = index;
    }

    public bool isRTLSupported => Session["rtl"] != null && (bool)Session["rtl"];

    #region static methods
        /// <summary>
        /// Page method called from client script. It creates the session table with four untyped
        /// columns on first use and adds the alarm only if its instance ID is not there yet, with
        /// AlreadySeen false. Duplicate IDs are ignored, and the return value is always true.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static bool PopulateNotifierSession(int instanceID, string AlarmDescription, string Description)
        {
            bool bExists = false;
            DataTable dtTable = null;
            if (System.Web.HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
            {
                dtTable = (DataTable)System.Web.HttpContext.Current.Session["SystemAlarmsNotifier"];
            }
            else
            {
                dtTable = new DataTable();
                dtTable.Columns.Add("SoftwareModuleAlarmInstanceID");
                dtTable.Columns.Add("AlarmDescription");
                dtTable.Columns.Add("Description");
                dtTable.Columns.Add("AlreadySeen");
            }

            foreach (DataRow dr in dtTable.Rows)
            {
                if (Convert.ToInt32(dr["SoftwareModuleAlarmInstanceID"]) == instanceID)
                    bExists = true;
            }

            if (!bExists)
            {
                dtTable.Rows.Add(instanceID, AlarmDescription, Description, false);
            }

            System.Web.HttpContext.Current.Session["SystemAlarmsNotifier"] = dtTable;

            return true;
        }

        /// <summary>
        /// Toggle the seen property to true when user sees the element in the table row
        /// </summary>
        [System.Web.Services.WebMethod]
        public static bool setAlarmAsSeenOnSession(int instanceID)
        {
            // Updates the matching row in place inside the table held by the session, so no
            // write-back is needed. Returns false when no table exists yet or no row has that ID.
            if (System.Web.HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
            {
                DataTable dtTable = (DataTable)System.Web.HttpContext.Current.Session["SystemAlarmsNotifier"];
                foreach (DataRow row in dtTable.Rows)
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
    #endregion

    /// <summary>
    /// With a translation key, the text comes from the MenuResources resources, and a missing
    /// resource gives "". Without a key it uses Description, or "" when that is DBNull. The Name
    /// argument is not read. The result is passed through Util.ToJSString for use inside script.
    /// </summary>
    private string GetMenuDescription(object translationKey, object Name, object Description)
    {
        string text = "";
        object obj = (translationKey == DBNull.Value) ? ((Description == DBNull.Value) ? "" : ((string)Description)) : this.GetGlobalResourceObject("MenuResources", (string)translationKey);

        if (obj != null)
            text = obj.ToString();

        text = Util.ToJSString(text);

        return text;
    }

    private string GetMenuItemText(DataRow menuRow)
    {
        string text = "";
        object obj = this.GetMenuDescription(menuRow["TranslationKey"], menuRow["Name"], menuRow["Description"]);
        if (obj != null)
        {
            text = obj.ToString();
        }
        return text;
    }

    /// <summary>
    /// Formats "label name". When no user is signed in, GetUserName returns "", so the result ends
    /// in the label and a space.
    /// </summary>
    protected string WelcomeMessage
    {
        get
        {
            string rtn = "{0} {1}";
            string welcomeLabel = (string)this.GetGlobalResourceObject("WebResources", "WelcomeLabel");
            string userName = GetUserName();

            return string.Format(rtn, welcomeLabel, userName);
        }
    }

    private string GetUserName()
    {
        User userData = CurrentUser;
        if (userData != null)
        {
            return string.Format("{0} {1}", userData._strFirstName, userData._strLastName);
        }

        return string.Empty;
    }

    /// <summary>
    /// Reads the system name from the system element of license.xml, one folder above the
    /// application root. Any failure, such as a missing file or node, is swallowed and gives
    /// "System".
    /// </summary>
    protected string GetSystemName()
    {
        string systemName = "";
        XmlDocument license = new XmlDocument();
        try
        {
            license.Load(Server.MapPath("~/../WebData/license.xml"));
            systemName = license.SelectSingleNode("/omnia/system").InnerText;
        }
        catch { }

        if (systemName.Length == 0)
            systemName = "System";
        return systemName;
    }

    /// <summary>
    /// Sets the welcome texts and title, then adds shared scripts. When a user is signed in it also
    /// writes inline globals and the desktop scripts. Styles come last. Scripts appear in the head
    /// in exactly this call order.
    /// </summary>
    private void BuildHeader()
    {
        pnlWelcomeMessage.InnerText = WelcomeMessage + "!";
        pnlLoginWelcomeMessage.InnerText = WelcomeMessage + "!";

        // The system name is stored in the application cache, so license.xml is read only when the
        // entry is missing, not on every request.
        if (Cache["SystemRoot"] == null)
        {
            Cache.Insert("SystemRoot", GetSystemName());
        }

        string cacheRoot = Cache["SystemRoot"] != null ? Cache["SystemRoot"].ToString() : "";
        Version v = About.ApplicationVersion();
        string formattedVersion = string.Format("{0}.{1}.{2}", v.Major, v.Minor, v.Build);
        string titleVersion = "v " + formattedVersion ;
        this.Page.Title = "OMNIA - " + titleVersion + " " + cacheRoot;
        lnkVersion.InnerHtml = titleVersion;
        lnkSystem.InnerHtml = cacheRoot;

        RegisterClientScriptResourceInHeader("js/jquery.tools.min.js", true);
        RegisterClientScriptResourceInHeader("js/mousewheel.min.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.tools.min.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.key.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.shortcuts.js", true);
        RegisterClientScriptResourceInHeader("js/jquery-ui.min.js", true);
        RegisterClientScriptResourceInHeader("js/jquery.shortcuts.min.js", true);

        //set the JavaScriptFramework path
        string jsFrameworkRoot = string.Empty;
        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["JSFrameworkRoot"]))
        {
            jsFrameworkRoot = ConfigurationManager.AppSettings["JSFrameworkRoot"];
        }
        // Emitted before include-ext.js in head order. An unset JSFrameworkRoot gives an empty
        // string.
        RegisterClientScriptResourceInHeader(string.Format(" var _JSFrameworkRoot = '{0}';", jsFrameworkRoot), false);
        RegisterClientScriptResourceInHeader("./include-ext.js?rtl=" + isRTLSupported.ToString().ToLower(), true);
        RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=rtl.js", true);
        RegisterClientScriptResourceInHeader("../../JavaScriptHandler.ashx?fileId=i18n.js", true);

        // Javascript post-load scripts
        RegisterClientScriptResourceInHeader(" var isLogged = false;", false);
        RegisterClientScriptResourceInHeader($"var _serverWSport = {ServerWSPort()};", false);

        if (IsLogged)
        {
            RegisterClientScriptResourceInHeader("isLogged = true;", false);
            RegisterClientScriptResourceInHeader(GetRightsScript(), false);
            RegisterClientScriptResourceInHeader(GetConfigurationScript(), false);
            // Injected unquoted: the DesktopTimeRefresh value is lowercased and written as is, and
            // 10000 is used when the key is absent.
            RegisterClientScriptResourceInHeader(" var clockRefreshTime = " + (ConfigurationManager.AppSettings["DesktopTimeRefresh"] != null ? ConfigurationManager.AppSettings["DesktopTimeRefresh"].ToLower() : "10000") + "; ", false);
            
            WS_Configuration ws_configuration = new WS_Configuration();
            // Each row becomes a global named after ParamName, true only when ParamValue is
            // exactly "1". Without rows, a fixed set of three popup flags is written as true.
            DataTable dtEnableEachNotification = ws_configuration.GetEnableNotifPopups();
            if (dtEnableEachNotification != null && dtEnableEachNotification.Rows.Count > 0)
            {
                foreach (DataRow drEnableNotif in dtEnableEachNotification.Rows)
                {
                    RegisterClientScriptResourceInHeader(" var " + drEnableNotif["ParamName"].ToString() + " = " + (drEnableNotif["ParamValue"].ToString() == "1" ? "true" : "false") + "; ", false);
                }
            }            
            else
            {
                RegisterClientScriptResourceInHeader(@" var NOTIF_POPUP_EVENT_ENABLED = true;
                                                        var NOTIF_POPUP_STRATEGY_ENABLED = true;
                                                        NOTIF_POPUP_SYSTEM_ALARM_ENABLED = true; ", false);
            }            

            RegisterClientScriptResourceInHeader(GetApplicationLauncherUri(), false);

            WS_Configuration service = new WS_Configuration();
            int eventsPollingTime = GetEventsPollingTime(service);
            RegisterClientScriptResourceInHeader(" var eventsPollingTime = " + eventsPollingTime.ToString() + ";", false);

            WS_Gartatro ws_gartatro = new WS_Gartatro();
            string jsonUsers = GetAssignUsers(ws_gartatro);
            RegisterClientScriptResourceInHeader(" var assignUsersJson = " + jsonUsers + ";", false);

            // Formats the current user's ID. A null user formats to nothing after "=".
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
            // Current UTC time minus one minute, written with milliseconds and a trailing Z, as
            // the start point for notifications in this session.
            string currentDateUTCN = DateTime.UtcNow.AddMinutes(-1).ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            RegisterClientScriptResourceInHeader(" var notificationSessionStartDateTimeUtc = '" + currentDateUTCN + "';", false);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar_Base.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar_Events.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar_Alarms.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationBar.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/NotificationSideBar.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/Typo/typo.js", true);
            RegisterClientScriptResourceInHeader("../../Scripts/Typo/spellCheckEditorV341.js", true);
               
        }
        // Css 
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

        /// <summary>
        /// A missing, non-numeric, zero or negative serverWSPort setting falls back to 8082.
        /// </summary>
        private int ServerWSPort()
        {
            int.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out var serverWSPort);
            serverWSPort = (serverWSPort > 0) ? serverWSPort : 8082;
            return serverWSPort;
        }

    /// <summary>
    /// Handler for the language dropdown. Page_Load skipped its body for this postback, and the
    /// redirect sends the chosen culture value as the lang query parameter.
    /// </summary>
    protected void changeLanguage(object sender, EventArgs e)
    {
        bool languageChanged = System.Web.HttpContext.Current.Request.Params.Get("__EVENTTARGET") == nameof(_languageList);
        if (languageChanged)
        {
            Response.Redirect("Default.aspx?lang=" + _languageList.Items[_languageList.SelectedIndex].Value);
        }
    }

    /// <summary>
    /// Builds three inline boolean globals from the session rights. Example output: "var
    /// showDownloads = true;var showEventNotifications = false;var showWorkflowOperator = true;".
    /// </summary>
    protected string GetRightsScript()
    {
        StringBuilder script = new StringBuilder();

        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        bool downloadsVisibility = false;

        WS_Access2 service = new WS_Access2();
        // When the user has no viewer role rows, the downloads right is checked with object ID 0,
        // as the other two rights are. Otherwise the overload without an object ID is used.
        if (service.GetUserRolesViewer(CurrentUser._iUserID).Rows.Count == 0)
        {
            downloadsVisibility = rights.UserCan("DOWNLOADS_VIEWER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);       
        }
        else
        {
            downloadsVisibility = rights.UserCan("DOWNLOADS_VIEWER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM);
        }

        bool eventNotifications = rights.UserCan("EVENT_NOTIFICATIONS_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);
        bool workflow_Operator = rights.UserCan("WORKFLOW_OPERATOR_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0);

        script.Append("var showDownloads = " + (downloadsVisibility ? "true" : "false") + ";");
        script.Append("var showEventNotifications = " + (eventNotifications ? "true" : "false") + ";");
        script.Append("var showWorkflowOperator = " + (workflow_Operator ? "true" : "false") + ";");

        return script.ToString();
    }

    protected string GetConfigurationScript()
    {
        StringBuilder script = new StringBuilder();

        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        // The AlarmSound setting is lowercased and written unquoted into the script; "false" is
        // used when the key is absent.
        string alarmsSound = ConfigurationManager.AppSettings["AlarmSound"] != null ? ConfigurationManager.AppSettings["AlarmSound"].ToLower() : "false";


        script.Append("var useAlarmSound = " + alarmsSound + ";");

        return script.ToString();
    }

    protected bool IsLogged => (User)Session["currentUser"] != null;

    protected User CurrentUser => (User)Session["currentUser"];

    #endregion

    #region control methods

    /// <summary>
    /// Shows the login panel as a lock screen. The username, domain and language controls are
    /// hidden, the "login again" text and logout button are shown, and the username field is
    /// prefilled.
    /// </summary>
    private void BuildLockScreenPage(string userName,bool error, string message)
    {
        if (!IsPostBack)
        {
            // Session["Culture"] must be a valid culture name here. The current language is
            // matched on the two-letter ISO code of the culture built from its keyboard layout ID.
            System.Globalization.CultureInfo presentCulture = new CultureInfo(new CultureInfo((string)this.Session["Culture"]).KeyboardLayoutId);
            System.Collections.ArrayList arrTranslationKeys = OmniaResourcesProvider.SQLiteResourceProviderFactory.GetSupportedCultures();
            // Starts at index 1, so the first supported culture is never listed. An empty culture
            // name is treated as "en".
            for (int ii = 1; ii < arrTranslationKeys.Count; ii++)
            {
                string filterExpression = Convert.ToString(arrTranslationKeys[ii]);
                if (filterExpression == "") filterExpression = "en";

                try
                {
                    // Cultures unknown to the runtime are skipped. Any error while building a
                    // culture is logged with its stack trace, and the loop goes on.
                    if (DoesCultureExist(filterExpression))
                    {
                        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(new CultureInfo(filterExpression).KeyboardLayoutId);

                        ListItem oItem = new ListItem(ci.DisplayName, filterExpression);
                        _languageList.Items.Add(oItem);

                        if (ci.TwoLetterISOLanguageName == presentCulture.TwoLetterISOLanguageName)
                            _languageList.SelectedIndex = _languageList.Items.Count - 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.StackTrace);
                }
            }

            lblPassword.InnerHtml = this.GetGlobalResourceObject("WebResources", "PasswordLabel").ToString();
            
            // Fills the username input, which is hidden here, so the postback from the lock screen
            // sends the stored username.
            txtUsername.Value = userName;
            loggedUser.InnerHtml = this.GetGlobalResourceObject("WebResources", "LoginAgainLabel").ToString() + " " + userName;

            
            if (isRTLSupported)
            {
                lblPassword.Attributes.Add("style", "color: #fff;margin-right: 43px!important;margin-bottom: 3px!important;");
            }
            else
            {
                lblPassword.Attributes.Add("style", "color: #fff;");
            }
        }
        
        pnlLogin.Visible = true;
        pnlDashboardItems.Visible = false;
    
        pnlUsername.Visible = false;
        _domainList.Visible = false;
        lblDomain.Visible = false;

        _languageList.Visible = false;
        lblLanguage.Visible = false;
        
        pnlWelcomeMessage.Visible = false;
        pnlLoginWelcomeMessage.Visible = false;
        loggedUser.Visible = true;
        btnLogout.Visible = true;
        // The error panel is shown whenever error is true, but its text is replaced only when a
        // message is given.
        if(error && !string.IsNullOrEmpty(message))
        {
            pnlError.InnerHtml = message;
        }
        pnlErrorContainer.Visible = error;
    }

    /// <summary>
    /// On the first GET it fills the language list, the domain list and the localized labels. Panel
    /// visibility is set on every call, including postbacks after a failed login, so the form shows
    /// again with the error text.
    /// </summary>
    private void BuildLogin(bool error, string message)
    {
        if (!IsPostBack)
        {
            System.Globalization.CultureInfo presentCulture = new CultureInfo(new CultureInfo((string)this.Session["Culture"]).KeyboardLayoutId);
            System.Collections.ArrayList arrTranslationKeys = OmniaResourcesProvider.SQLiteResourceProviderFactory.GetSupportedCultures();
            for (int ii = 1; ii < arrTranslationKeys.Count; ii++)
            {
                string filterExpression = Convert.ToString(arrTranslationKeys[ii]);
                if (filterExpression == "") filterExpression = "en";

                try
                {
                    if (DoesCultureExist(filterExpression))
                    {                        
                         System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(
                        new CultureInfo(filterExpression).KeyboardLayoutId);

                        ListItem oItem = new ListItem(ci.DisplayName, filterExpression);
                        _languageList.Items.Add(oItem);

                        if (ci.TwoLetterISOLanguageName == presentCulture.TwoLetterISOLanguageName)
                            _languageList.SelectedIndex = _languageList.Items.Count - 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.StackTrace);
                }
            }

            var activeDomains = GetActiveDomains();

            // The domain dropdown is filled only when there are two or more domains. With one
            // domain it stays empty, and Page_Load then authenticates locally.
            if (activeDomains.Length > 1)
            {
                for (int i = 0; i < activeDomains.Length; i++)
                {
                    _domainList.Items.Add(new ListItem(activeDomains[i][0].ToString(), activeDomains[i][1].ToString()));
                }
            }

            lblUsername.InnerHtml = this.GetGlobalResourceObject("WebResources", "UsernameLabel").ToString();
            lblPassword.InnerHtml = this.GetGlobalResourceObject("WebResources", "PasswordLabel").ToString();
            lblLanguage.InnerHtml = this.GetGlobalResourceObject("WebResources", "LanguageLabel").ToString();
            lblDomain.InnerHtml = this.GetGlobalResourceObject("WebResources", "DomainLabel").ToString();
            btnLogin.Value = this.GetGlobalResourceObject("WebResources", "LoginLabel").ToString();

            if (isRTLSupported)
            {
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

        this.pnlLogin.Visible = true;
        this.btnLogout.Visible = false;
        this.pnlDashboardItems.Visible = false;
        this.loggedUser.Visible = false;
        this.pnlWelcomeMessage.Visible = false;
        this.pnlLoginWelcomeMessage.Visible = true;

        if (error && !string.IsNullOrEmpty(message))
        {
            pnlError.InnerHtml = message;
        }
        pnlErrorContainer.Visible = error;
    }

    //Metodo in suppurto per il Login
    private static bool DoesCultureExist(string cultureName)
    {
        return CultureInfo.GetCultures(CultureTypes.AllCultures)
        .Any(culture => string.Equals(culture.Name, cultureName, StringComparison.CurrentCultureIgnoreCase));
    }

    /// <summary>
    /// Clone copies the schema without rows, then rows are imported from last to first. An empty
    /// input gives an empty table with the same columns.
    /// </summary>
    public DataTable ReverseRowsInDataTable(DataTable inputTable)
    {
        DataTable outputTable = inputTable.Clone();

        for (int i = inputTable.Rows.Count - 1; i >= 0; i--)
        {
            outputTable.ImportRow(inputTable.Rows[i]);
        }

        return outputTable;
    }

    /// <summary>
    /// Shows the dashboard panel and switches the map server. It then builds the tile list HTML
    /// from the dashboard items, in table order, as li elements.
    /// </summary>
    private void BuildDesktop(User CurrentUser)
    {
        pnlLogin.Visible = false;
        pnlDashboardItems.Visible = true;
        pnlWelcomeMessage.Visible = true;
        pnlLoginWelcomeMessage.Visible = false;

        int mapServerType = 4; // Default
        // A missing or non-numeric MapServerType makes int.Parse throw, so the default 4 is kept
        // and a warning is logged.
        try { mapServerType = int.Parse(ConfigurationManager.AppSettings["MapServerType"]); }
        catch { Logger.Warning("unable to read MapServerType key in Web.config, using default value: 4"); }
        Global.SwitchMapServer(mapServerType);


       
        // DISPLAY DASHBOARD ITEMS
        WS_Configuration dash_service = new WS_Configuration();
        DataTable tDashboardItems = dash_service.GetUIDashboardItems(-1);

        pnlDashboardItems.InnerHtml = "";

        for (int ii = 0; ii < tDashboardItems.Rows.Count; ii++)
        {
            DataRow dashItem = tDashboardItems.Rows[ii];
            int columnID = (int)dashItem["ColumnID"];
            int rowID = (int)dashItem["RowID"];

            // ADD ONLY ONE FORTH TO EVERY ROW ALWAYS (with exceptions below)
            bool forthClass = (tDashboardItems.Select(" RowID = " + rowID + " AND ColumnID > " + columnID).Length == 0);

            // CHECK IF IS FULLSIZE OR HALFSIZE
            if ((int)dashItem["Type"] == (int)DashboardItemType.FullSize)
            {
                // The menu text is HTML-encoded for the span, then also JS-escaped where it is
                // embedded in the onclick call.
                string menuText = HttpUtility.HtmlEncode(GetMenuItemText(dashItem));

                string iframeId = (string)dashItem["ModuleIdentifier"];
                string jsLink = string.Format(@"openWindow(""" + iframeId + @""", """ + Util.ToJSString(menuText) + @""")");

                string backgroundSrc = Convert.ToString(dashItem["DashboardBigIconURL"]);

                string html = @"
                <li class='" + (forthClass ? "fourth" : "") + @"'>
                    <a onclick='" + jsLink + "' style='z-index:100;cursor:pointer; background: url(images/" + backgroundSrc + @");' class='overlay-link' rel='#overlay'>
                        <span>" + menuText + @"</span>
                    </a>
                </li>
            ";

                pnlDashboardItems.InnerHtml += html;
            }
            else if ((int)dashItem["Type"] == (int)DashboardItemType.HalfSize)
            {
                // THERE MUST BE 2 ROWS WITH THE SAME ROW ID

                string rowHTML = "";

                // Every item with the same RowID and ColumnID goes into one li as stacked halfsize
                // blocks. ii is raised once per block, then lowered by one, so the outer ii++
                // lands past the group. Example: half-size items at indexes 4 and 5 move ii to 6,
                // so item 5 is not drawn again. This needs the group's items to be next to each
                // other in table order.
                DataRow[] halfsizeItemsRows = tDashboardItems.Select(" RowID = " + rowID + " AND ColumnID = " + columnID);
                for (int jj = 0; jj < halfsizeItemsRows.Length; jj++)
                {
                    string menuText = HttpUtility.HtmlEncode(GetMenuItemText(halfsizeItemsRows[jj]));

                    string iframeId = (string)halfsizeItemsRows[jj]["ModuleIdentifier"];
                    string jsLink = string.Format(@"openWindow(""" + iframeId + @""", """ + Util.ToJSString(menuText) + @""")");

                    string backgroundSrc = Convert.ToString(halfsizeItemsRows[jj]["DashboardSmallIconURL"]);

                    string halfsizeHTML = @"
                                <div class='halfsize'>
                                    <a onclick='" + jsLink + "' style='z-index:100;cursor:pointer; background: url(images/" + backgroundSrc + @");' class='overlay-link halfsize' rel='#overlay'>
                                        <span>" + menuText + @"</span>
                                    </a>
                                </div>
                                ";

                    rowHTML += halfsizeHTML;

                    ii++;
                }
                ii--;

                string html = @"
                    <li class='" + (forthClass ? "fourth" : "") + @"'>
                        " + rowHTML + @"
                    </li>
                    ";
                pnlDashboardItems.InnerHtml += html;
            }

        }        
    }

    /// <summary>
    /// Calls the same service lookups as GetActiveDomains on every call. It is true only for two or
    /// more domains.
    /// </summary>
    public bool showServersDropdownList()
    {
        bool show = false;

        if (GetActiveDomains().Length > 1)
        {
            show = true;
        }

        return show;
    }

    /// <summary>
    /// Returns [display name, URL] pairs for the domain dropdown. A null server table gives an
    /// empty array.
    /// </summary>
    private object[][] GetActiveDomains()
    {
        ArrayList arrDomains = new ArrayList();

        WS_Access2 service = new WS_Access2();
        DataTable dtDomains = service.GetServersList();

        //*********************************************************************************
        //if default authentication is set then move the default server to / put it at top 
        //(by verify SystemParameters, because just in this moment setting object isn't fill)       
        var defaultAuthentication = new WS_Configuration()
                                        .GetSystemParametersBySection("Authentication")
                                        .AsEnumerable()
                                        .FirstOrDefault(r => r.Field<string>("ParamName").Equals("DefaultAuthentication"))?.Field<string>("ParamValue");
        if (dtDomains != null)
        {
            // Sorting by a boolean in descending order puts the server named by
            // DefaultAuthentication first. The sort is stable, so the other servers keep their
            // service order. A blank setting leaves the order unchanged.
            var dtDomainsOrdered = dtDomains.AsEnumerable()
                                            .OrderByDescending(r =>
                                            {
                                                return !String.IsNullOrWhiteSpace(defaultAuthentication)
                                                        && (r.Field<string>("Name") ?? String.Empty).Equals(defaultAuthentication);
                                            });          
            foreach (DataRow row in dtDomainsOrdered)
            {
                string name = "";
                string url = "";

                // A row with neither name nor URL stands for local login. It gets the localized
                // local label and an empty URL, which sends the postback down the local
                // authentication path.
                if (row["Name"] == DBNull.Value && row["Url"] == DBNull.Value)
                {
                    name = this.GetGlobalResourceObject("MenuResources", "LDAPLocalLabel").ToString();
                    object[] arrRow = { name, url };
                    arrDomains.Add(arrRow);
                }
                else
                {
                    if (row["Name"] != DBNull.Value)
                        name = row["Name"].ToString();

                    if (row["Url"] != DBNull.Value)
                        url = row["Url"].ToString();

                    object[] arrRow = { name, url };
                    arrDomains.Add(arrRow);
                }

            }
        }
        return (object[][])arrDomains.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Returns the user's directory entry, or null when the domain is empty, the bind fails or no
    /// account matches.
    /// </summary>
    private System.DirectoryServices.DirectoryEntry IsAuthenticatedOnLdap(string domain, string username, string pwd)
    {
        DirectoryEntry directoryEntry = null;
        if (domain != "")
        {
            // The typed credentials are used for a secure bind.
            DirectoryEntry directoryEntryCheckIfExists = new DirectoryEntry(domain, username, pwd, AuthenticationTypes.Secure);

            try
            {
                // Reading NativeObject forces the bind, so wrong credentials throw here and are
                // caught below, giving null.
                object nativeObject = directoryEntryCheckIfExists.NativeObject;

                DirectorySearcher searcher = new DirectorySearcher(directoryEntryCheckIfExists);
                // The sAMAccountName is escaped so that characters such as parentheses or
                // asterisks in the username match themselves and do not change the filter.
                searcher.Filter = "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")";
                searcher.PropertiesToLoad.Add("cn");
                SearchResult userSearchResult = searcher.FindOne();

                if (userSearchResult != null)
                {
                    directoryEntry = userSearchResult.GetDirectoryEntry();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Error(ex.InnerException);
                directoryEntry = null;
            }
        }

        return directoryEntry;
    }

    /// <summary>
    /// Replaces backslash, asterisk, parentheses and NUL with a backslash and two hex digits; all
    /// other characters are copied. Example: "a*b" becomes "a\2ab". Null or empty input is returned
    /// as it is.
    /// </summary>
    private static string EscapeLdapFilterValue(string value)
    {
        if (string.IsNullOrEmpty(value))
            return value;

        StringBuilder escaped = new StringBuilder();
        foreach (char c in value)
        {
            switch (c)
            {
                case '\\': escaped.Append("\\5c"); break;
                case '*': escaped.Append("\\2a"); break;
                case '(': escaped.Append("\\28"); break;
                case ')': escaped.Append("\\29"); break;
                case '\0': escaped.Append("\\00"); break;
                default: escaped.Append(c); break;
            }
        }
        return escaped.ToString();
    }

    /// <summary>
    /// Returns an inline script that sets applicationLauncherUri. The built-in default is used
    /// unless column 1 of the first APPLICATION_LAUNCHER_ENDPOINT row is a non-blank string.
    /// </summary>
    private string GetApplicationLauncherUri()
    {
        WS_Configuration service = new WS_Configuration();
        string resultUri = "http://localhost:57666/api/commands";
        DataTable dtLauncherUri = service.GetSystemParameter("APPLICATION_LAUNCHER_ENDPOINT");
        if (dtLauncherUri != null && dtLauncherUri.Rows.Count > 0)
        {
            if (!String.IsNullOrWhiteSpace(dtLauncherUri.Rows[0][1] as string))
            {
                resultUri = dtLauncherUri.Rows[0][1] as string;
            }
        }
        return " var applicationLauncherUri = '" + resultUri + "';";
    }
    #endregion region



}

/*
 * Base page for the desktop screens. Each load applies the culture from the request or session and
 * adds right-to-left styles when needed. It then either authenticates credentials passed in the
 * request or checks the page's function code against the session rights. On first requests it
 * hooks pre-render to emit the layout, declaration and close scripts. Header scripts are inserted
 * in call order through a per-request index, rendered output can have resource URLs made relative,
 * and a reflective web method lets client code call marked static methods. State is shared through
 * the session keys Culture, Calendar, currentUser, OmniaFromOutside and debug.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Web.SessionState;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using WebDesktopApp.WS_Access;
using System.Globalization;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI.HtmlControls;

namespace WebDesktopApp
{
    public abstract class OMNIAPage : Page
    {
        /// <summary>
        /// Hides Page.Master with the OMNIA type; the cast throws if the master page is of another
        /// type.
        /// </summary>
        public new OMNIA Master
        {
            get { return ((OMNIA)(base.Master)); }
        }

        public enum WebPage
        {
            MapView,
            JunctionView,
            Users
        }

        #region Public Methods

        /// <summary>
        /// Returns the function code the session must be granted to open the page; null skips both
        /// the rights check and the access log.
        /// </summary>
        public abstract string GetPageAccessFunctionCode();

        /// <summary>
        /// Chooses the thread culture. lang and calendar in the request overwrite the session
        /// values, and the session culture (or else the thread's UI culture) is parsed. Arabic
        /// names are forced to ar-AE, RTL support is switched to match the culture's text
        /// direction, and the resulting UI culture name is written back to the session.
        /// </summary>
        public static void MyInitializeCulture(System.Web.SessionState.HttpSessionState session, HttpRequest request)
        {
            if (request["lang"] != null)
            {
                session["Culture"] = request["lang"];
            }
            if (request["calendar"] != null)
            {
                session["Calendar"] = request["calendar"];
            }

            // get culture code into session 
            string strCulture = "";
            if (session["Culture"] != null)
                strCulture = session["Culture"] as string;
            else
                strCulture = Thread.CurrentThread.CurrentUICulture.Name;
            CultureInfo objCulture;
            try
            {
                // An unknown culture name throws an ArgumentException, which falls back to the
                // current UI culture.
                objCulture = new CultureInfo(strCulture);
            }
            catch (ArgumentException)
            {
                objCulture = Thread.CurrentThread.CurrentUICulture;
            }
            
            // arabic cultures use ar-AE with the date format yyyy/MM/dd
            if (objCulture.Name.StartsWith("ar"))
            {
                objCulture = new CultureInfo("ar-AE");
                objCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            }
            
            //set the culture 
            Thread.CurrentThread.CurrentUICulture = objCulture;
            // The formatting culture is a new object built from KeyboardLayoutId, so the
            // ShortDatePattern override above applies only to the UI culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(objCulture.KeyboardLayoutId);

            // session stuffs for calendars
            if (objCulture.TextInfo.IsRightToLeft)
                RTL.EnableSupport(session);
            else
                RTL.DisableSupport(session);
            // Stored after the Arabic mapping, so a session that asked for ar-SA keeps ar-AE from
            // then on.
            session["Culture"] = Thread.CurrentThread.CurrentUICulture.Name;

            // control calendar
            if (session["Calendar"] != null && (string)session["Calendar"] == "UmAlQura")
            {
                // Only UmAlQura reaches this branch. The calendar is created by name as
                // System.Globalization.UmAlQuraCalendar and added after a GregorianCalendar, so
                // Gregorian stays the default Calendar. The ar-SA date formats with a yyyy/MM/dd
                // short date are then used for both thread cultures.
                string culture = (string)session["Culture"];
                System.Globalization.Calendar otherCalendar = (System.Globalization.Calendar)Activator.CreateInstance(Type.GetType("System.Globalization." + session["Calendar"] + "Calendar"));
                MyCustomCulture myCustomCulture = new MyCustomCulture(culture);
                myCustomCulture.AddCalendar(new GregorianCalendar());
                myCustomCulture.AddCalendar(otherCalendar);

                CultureInfo arSA = new CultureInfo("ar-SA", true);
                myCustomCulture.DateTimeFormat = arSA.DateTimeFormat;
                myCustomCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";

                Thread.CurrentThread.CurrentUICulture = myCustomCulture;
                Thread.CurrentThread.CurrentCulture = myCustomCulture;
            }
        }

        /// <summary>
        /// Both overloads only read the framework root setting and return an empty array, so the
        /// RTL script loops in the load handler register nothing.
        /// </summary>
        public static string[] GetRTLScripts(OMNIA.ExtJSVersion ExtJsVersionToUse)
        {
            GetJSFrameworkRoot();
            return new string[] { };
        }

        public static string[] GetRTLScripts()
        {
            GetJSFrameworkRoot();
            return new string[] { };
        }

        /// <summary>
        /// Needs session Culture to be set, which MyInitializeCulture does. The neutral part of the
        /// name selects the font sheet, e.g. ar-AE gives UI/fonts/Tahoma-ar.css. It is followed by
        /// the ext330 RTL sheet under the framework root and the RTL layout sheet.
        /// </summary>
        public static string[] GetRTLStyles(System.Web.SessionState.HttpSessionState session)
        {
            string culture = session["Culture"] as string;
            if (culture.Contains("-"))
            {
                culture = culture.Split('-')[0];
            }

            return new string[]{
            "UI/fonts/Tahoma-" + culture + ".css",
            GetJSFrameworkRoot() + "ext330/rtl/resources/css/extjs_rtl.css",
                "UI/layout-rtl.css"};
        }

        #endregion

        #region Protected

        /// <summary>
        /// True only when the session holds a boolean true under debug; UserID then returns 1
        /// without needing a logged-in user.
        /// </summary>
        protected bool IsDebug
        {
            get
            {
                return (Session["debug"] != null && (bool)Session["debug"]);
            }
        }

        /// <summary>
        /// Falls back to 1 only when the setting is not a number; a missing setting gives 0,
        /// because Convert.ToInt32 returns 0 for null.
        /// </summary>
        public static int UIVersion
        {
            get
            {
                int UIVersion = 1;
                try
                {

                    UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
                }
                catch
                {
                }
                return UIVersion;
            }
        }

        #endregion

        #region Public Methods

        public void RegisterClientScriptResourceInHeader(string script)
        {
            RegisterClientScriptResourceInHeader(script, true);
        }
        /// <summary>
        /// Inserts a script tag into the head at a position kept in HttpContext.Items, which lasts
        /// for one request, then advances that position. This keeps registered scripts at the top
        /// of the head and in call order; e.g. three calls insert at 0, 1 and 2, ahead of any
        /// controls already in the head. isfile chooses between a src tag for a URL and an inline
        /// block for code.
        /// </summary>
        public void RegisterClientScriptResourceInHeader(string script, bool isfile)
        {
            object dataIdRouteAsObj = HttpContext.Current.Items["__ScriptResourceIndex"];
            int index = 0;
            if (dataIdRouteAsObj != null)
                index = (int)dataIdRouteAsObj;
            if (isfile)
                Header.Controls.AddAt(index, new LiteralControl("<script src=\"" + script + "\" type=\"text/javascript\"></script>"));
            else
                Header.Controls.AddAt(index, new LiteralControl("<script type=\"text/javascript\">" + script + "</script>"));
            index++;
            HttpContext.Current.Items["__ScriptResourceIndex"] = index;
        }

        /// <summary>
        /// Appends to the end of the head, unlike scripts, which go to the front.
        /// </summary>
        public void RegisterClientStyleResourceInHeader(string css)
        {
            Header.Controls.Add(new LiteralControl("<link rel='stylesheet' type='text/css' href='" + css + "' />"));
        }

        #endregion

        #region Properties

        public Layout Layout
        {
            get
            {
                return _Layout;
            }
        }
        #endregion
        #region Private

        private Layout _Layout;
        /// <summary>
        /// Stays false unless a subclass sets ForwardPageMethodsToChildControls; only then is the
        /// InvokeServiceRequest proxy emitted at pre-render.
        /// </summary>
        protected bool _forwardPageMethodsToChildControls = false;
        /// <summary>
        /// Script fragments collected by AddDeclarationScriptBlock and emitted together by
        /// BuildLayout.
        /// </summary>
        protected ArrayList _declarationScripts = new ArrayList();
        #endregion

        /// <summary>
        /// Creates the layout that subclasses fill during their load, and hooks the shared load
        /// handler for every page built on this class.
        /// </summary>
        public OMNIAPage()
        {
            _Layout = new Layout();
            this.Load += OMNIAPage_Load;
        }

        /// <summary>
        /// The shorter overloads fill the missing values with null, and -1 for objectId, before
        /// calling the full version. The three-string overload takes the action name before the
        /// function code and reorders them.
        /// </summary>
        public static bool LogUserAction(string actionType, string functionCode)
        {
            return LogUserAction(actionType, functionCode, null, null, -1, null);
        }

        public static bool LogUserAction(string actionType, string actionName, string functionCode)
        {
            return LogUserAction(actionType, functionCode, actionName, null, -1, null);
        }

        public static bool LogUserAction(string actionType, string functionCode, string actionName, string objectType, int objectId)
        {
            return LogUserAction(actionType, functionCode, actionName, objectType, objectId, null);
        }

        /// <summary>
        /// Sends the action to the access service with the session user's id, or null when no user
        /// is stored. Optional parameters are split into key and value arrays in the same
        /// enumeration order, so keys[i] matches values[i].
        /// </summary>
        public static bool LogUserAction(string actionType, string functionCode, string actionName, string objectType, int objectId, Dictionary<string, object> parameters)
        {
            User oCurrentUser = (User)HttpContext.Current.Session["currentUser"];

            WS_Access2 oWSAccess = new WS_Access2();
            ArrayList oKeyList = new ArrayList();
            ArrayList oValues = new ArrayList();

            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> pair in parameters)
                {
                    oKeyList.Add(pair.Key);
                    oValues.Add(pair.Value);
                }
            }

            return oWSAccess.LogUserAction(oCurrentUser?._iUserID, functionCode, actionType, actionName, objectType, objectId, oKeyList.ToArray(), oValues.ToArray());
        }

        /// <summary>
        /// Runs on every request: culture and RTL styles come first. On first requests it either
        /// logs in with credentials from the request, or checks the page's function code against
        /// the session rights and redirects when the right is missing. It then publishes the
        /// controller status-request right to script and hooks pre-render, so layout scripts are
        /// emitted only on first requests.
        /// </summary>
        private void OMNIAPage_Load(object sender, EventArgs e)
        {

            if (Request["lang"] != null)
            {
                Session["Culture"] = Request["lang"];
            }
            MyInitializeCulture(this.Session, this.Request);
            if (this.isRTLSupported)
            {
                string[] rtlStyles = OMNIAPage.GetRTLStyles(this.Session);
                foreach (string css in rtlStyles)
                    this.RegisterClientStyleResourceInHeader(css);
                // When the page is a TrafficData, its own ExtJS version selects the RTL script
                // set.
                TrafficData td = sender as TrafficData;
                if (td != null)
                {
                    string[] rtlScripts = OMNIAPage.GetRTLScripts(td.MyExtJsVersion);
                    foreach (string js in rtlScripts)
                        this.RegisterClientScriptResourceInHeader(js);
                }
                else
                {
                    string[] rtlScripts = OMNIAPage.GetRTLScripts();
                    foreach (string js in rtlScripts)
                        this.RegisterClientScriptResourceInHeader(js);
                }
            }
            if (!IsPostBack)
            {
                // User authentification here
                if (Request["username"] != null && Request["password"] != null)
                {
                    // Credentials in the request replace the rights check for this request. On
                    // success it stores the user, an auth cookie named from the first and last
                    // name, the outside-access flag and the user's enabled functions.
                    Logger.Debug("user authentication request in get or post");
                    WS_Access2 ws = new WS_Access2();
                    User user = null;
                    if (Request["domain"] != null)
                    {
                        user = ws.AuthenticateUser(Request["username"].ToString(), Request["password"].ToString(), Request["domain"].ToString());
                    }
                    else
                    {
                        user = ws.AuthenticateUser(Request["username"].ToString(), Request["password"].ToString(), null);
                    }

                    if (user != null)
                    {
                        Logger.Debug("user " + Request["username"].ToString() + " logged in");
                        ws.RegisterUserAccess(this.Session.SessionID, user._iUserID, GetClientIp(), "Access");
                        this.Session["currentUser"] = user;
                        FormsAuthentication.SetAuthCookie(user._strFirstName + user._strLastName, false);
                        // This flag makes Render rewrite resource URLs to relative paths.
                        Session["OmniaFromOutside"] = true;


                        WS_Access2 oWSAccess = new WS_Access2();
                        OmniaUserRights userRights = new OmniaUserRights();
                        // CurrentUser reads the user stored just above, so it does not redirect
                        // here. A null functions table leaves the session rights as they were.
                        DataTable functionsCodes = oWSAccess.GetUserEnabledFunctions(CurrentUser._iUserID);
                        if (functionsCodes != null)
                        {
                            userRights.LoadRights(functionsCodes);
                            userRights.StoreRightsInSession(Session);
                        }
                    }
                    else
                    {
                        // A failed login is recorded with the client address and logged as a
                        // LOGIN_FAILED action.
                        ws.RegisterUserAccess(this.Session?.SessionID, user?._iUserID, GetClientIp(), "Invalid credentials");
                        LogUserAction("LoginFailed", "LOGIN_FAILED");
                        Logger.Debug("invalid credentials");
                    }
                }
                else if (this.GetPageAccessFunctionCode() != null)
                {
                    // The redirect target depends on the UIVersion setting: 2 uses
                    // NotAllowedPage.aspx and any other value uses notAllowed.aspx, both carrying
                    // the function code.
                    if (OmniaUserRights.GetRightsFromSession(Session).UserCan(this.GetPageAccessFunctionCode(), OmniaUserRights.OBJECT_TYPE.SYSTEM) == false)
                    {
                        if (Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2)
                            Response.Redirect("NotAllowedPage.aspx?functionCode=" + GetPageAccessFunctionCode());   
                        else
                            Response.Redirect("notAllowed.aspx?functionCode=" + GetPageAccessFunctionCode());
                    }
                    else
                    {
                        // Subclasses can override LogAccess to skip the Access entry.
                        if (this.LogAccess())
                        {
                            OMNIAPage.LogUserAction("Access", this.GetPageAccessFunctionCode());
                        }
                    }
                }
                StringBuilder sb = new StringBuilder();

                // Every page's script gets OMNIA_RIGHTS_EXECUTE_CTRL_STATUS_REQUEST, set from the
                // session's controller right.
                if (OmniaUserRights.GetRightsFromSession(Session).UserCan("EXECUTE_STATUS_REQUEST", OmniaUserRights.OBJECT_TYPE.CONTROLLER) == true)
                {
                    sb.Append("var OMNIA_RIGHTS_EXECUTE_CTRL_STATUS_REQUEST = true;");
                }
                else
                {
                    sb.Append("var OMNIA_RIGHTS_EXECUTE_CTRL_STATUS_REQUEST = false;");
                }

                RegisterClientScriptResourceInHeader(sb.ToString(), false);



                // Hooked only on first requests, so the layout, declaration and close scripts are
                // not registered on postbacks.
                this.PreRender += OMNIAPage_PreRender;
            }
        }

        /// <summary>
        /// For sessions that logged in with request credentials, renders into a buffer and rewrites
        /// app-rooted WebResource.axd and ScriptResource.axd links relative to the current page.
        /// For example, with application path /app and page /app/sub/page.aspx,
        /// /app/WebResource.axd becomes ../WebResource.axd. Other sessions render directly.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (this.OmniaFromOutside())
            {
                System.IO.StringWriter tempWriter = new System.IO.StringWriter();
                HtmlTextWriter myWriter = new HtmlTextWriter(tempWriter);
                base.Render(myWriter);

                string renderedToPage = tempWriter.ToString();
                renderedToPage = renderedToPage.Replace(HttpContext.Current.Request.ApplicationPath + "/WebResource.axd", System.Web.VirtualPathUtility.MakeRelative(HttpContext.Current.Request.Url.AbsolutePath, "~/WebResource.axd"));
                renderedToPage = renderedToPage.Replace(HttpContext.Current.Request.ApplicationPath + "/ScriptResource.axd", System.Web.VirtualPathUtility.MakeRelative(HttpContext.Current.Request.Url.AbsolutePath, "~/ScriptResource.axd"));
                writer.Write(renderedToPage);
            }
            else
            {
                base.Render(writer);
            }

        }

        /// <summary>
        /// Reads the RTL flag that MyInitializeCulture stores in the session.
        /// </summary>
        public bool isRTLSupported
        {
            get
            {
                return RTL.IsSupported(this.Session);
            }
        }

        #region Events

        /// <summary>
        /// For RTL sessions, marks the master body with dir=rtl. Except for framework versions v510
        /// and v652, it also swaps the west and east regions when the layout allows it. Without a
        /// master it looks for MasterBody on the page itself. It then registers the layout and
        /// declaration scripts, the optional page-method proxy and the close script.
        /// </summary>
        private void OMNIAPage_PreRender(object sender, EventArgs e)
        {

            if (RTL.IsSupported(this.Session))
            {
                OMNIA oMaster = (OMNIA)this.Master;
                if (oMaster != null)
                {

                    Control MasterBody = oMaster.FindControl("MasterBody");
                    if (MasterBody != null)
                    {
                        if (oMaster.FrameWorkVersion != OMNIA.ExtJSVersion.v510 && oMaster.FrameWorkVersion != OMNIA.ExtJSVersion.v652 && Layout.rtlChangeEastWest)
                        {
                            this.Layout.WestRegion.Where = Region.WHERE.East;
                            this.Layout.EastRegion.Where = Region.WHERE.West;
                        }
                        (MasterBody as HtmlControl).Attributes.Add("dir", "rtl");

                    }
                }
                else
                {
                    HtmlControl body = (HtmlControl)this.FindControl("MasterBody");
                    if (body != null)
                        body.Attributes.Add("dir", "rtl");
                }
            }

            BuildLayout();
            // If the ForwardPageMethodsToChildControls was not explicitly set, ignore request.
            if (_forwardPageMethodsToChildControls)
                RegisterPageServiceRequestProxy();
            RegisterPageCloseScript();
        }
        #endregion

        /// <summary>
        /// Returns the JSFrameworkRoot setting, or an empty string when it is missing, empty or
        /// unreadable; GetWebUtilityRoot does the same for WebUtilityRoot.
        /// </summary>
        public static string GetJSFrameworkRoot()
        {
            string strResult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["JSFrameworkRoot"]))
                {
                    strResult = ConfigurationManager.AppSettings["JSFrameworkRoot"];
                }
            }
            catch { }
            return strResult;
        }

        public static string GetWebUtilityRoot()
        {
            string strResult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["WebUtilityRoot"]))
                {
                    strResult = ConfigurationManager.AppSettings["WebUtilityRoot"];
                }
            }
            catch { }
            return strResult;
        }
        /// <summary>
        /// Pages with a function code get a ClosePage function whose text contains that code; pages
        /// without one get an empty LogPageClosed function instead.
        /// </summary>
        private void RegisterPageCloseScript()
        {
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "PageCloseScript", (GetPageAccessFunctionCode() != null) ?
                "\r\n\t\t\t\tfunction ClosePage(){\r\n\t\t\t\t\t/*\r\n\t\t\t\t\tvar myObj = {\r\n\t\t\t\t\t\tAction: 'Stop',\r\n\t\t\t\t\t\tFunction: '" + GetPageAccessFunctionCode() + "'\r\n\t\t\t\t\t};\r\n\r\n\t\t\t\t\ttry{\r\n\t\t\t\t\t\tvar req = Ext.Ajax.request({\r\n\t\t\t\t\t\t\turl: 'api/loguser/insert/',\r\n\t\t\t\t\t\t\tmethod: 'POST',\r\n\t\t\t\t\t\t\tjsonData: Ext.util.JSON.encode(myObj),\r\n\t\t\t\t\t\t\tsuccess: function(){\r\n\t\t\t\t\t\t\t\twindow.src = emptypage;\r\n\t\t\t\t\t\t\t},\r\n\t\t\t\t\t\t\tfailure: function(){\r\n\t\t\t\t\t\t\t\twindow.src = emptypage;\r\n\t\t\t\t\t\t\t},\r\n\t\t\t\t\t\t\theaders: { 'Accept': 'application/json', 'Content-Type': 'application/json' }\r\n\t\t\t\t\t\t});\r\n\t\t\t\t\t}\r\n\t\t\t\t\tcatch(ex){\r\n\t\t\t\t\t\twindow.src = emptypage;\r\n\t\t\t\t\t}\r\n\t\t\t\t\t*/\r\n\t\t\t\t}\r\n\r\n\t\t\t"
            : "function LogPageClosed(){}", true);
        }

        /// <summary>
        /// Defines InvokeServiceRequest in the browser. Arguments after the fourth are packed into
        /// an array for PageServiceRequest, e.g. InvokeServiceRequest('T','M',ok,fail,1,'x') sends
        /// [1,'x']. Nothing happens when PageMethods.PageServiceRequest is absent, and exceptions
        /// are shown with alert.
        /// </summary>
        private void RegisterPageServiceRequestProxy()
        {
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "PageServiceRequestProxy",
                @"function InvokeServiceRequest(typeName,methodName,successCallback,failureCallback){if(PageMethods.PageServiceRequest){try{var parms=[];for(var i=4;i<arguments.length;i++){parms.push(arguments[i]);}PageMethods.PageServiceRequest(typeName,methodName,parms,successCallback,failureCallback);}catch(e){alert(e.toString());}}}"
                , true);
        }

        /// <summary>
        /// Returns null unless a session user exists. typeName goes through Type.GetType, so types
        /// outside this assembly and mscorlib need assembly-qualified names. The call is made only
        /// when every public static method named methodName, ignoring case, carries
        /// ExtendedUserControlScriptAttribute; a null args becomes an empty array.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Object PageServiceRequest(string typeName, string methodName, Object[] args)
        {
            if (HttpContext.Current == null || HttpContext.Current.Session == null || HttpContext.Current.Session["currentUser"] == null)
                return null;
            Type serviceType = Type.GetType(typeName);
            // only the user controls' methods marked for their client script may be called
            if (serviceType != null && serviceType.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase))
                .All(m => m.IsDefined(typeof(ExtendedUserControlScriptAttribute), false)))
            {
                Object result = serviceType.InvokeMember(methodName, System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase, null, null, args ?? new object[0]);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// When the session has no user, redirects to SessionExpired.aspx with the current URL
        /// encoded as req. Response.Redirect ends the response, so callers only continue when a
        /// user is present.
        /// </summary>
        public User CurrentUser
        {
            get
            {
                User currentUser;
                currentUser = (User)Session["currentUser"];
                if (currentUser == null)
                    Response.Redirect("~/SessionExpired.aspx?req=" + System.Web.HttpUtility.UrlEncode(Request.Url.ToString()));
                return currentUser;
            }
        }

        public int UserID
        {
            get
            {
                if (IsDebug)
                    return 1;
                return CurrentUser._iUserID;
            }
        }

        /// <summary>
        /// Set by the load handler's credential login.
        /// </summary>
        public bool OmniaFromOutside()
        {
            return Session["OmniaFromOutside"] != null && (bool)Session["OmniaFromOutside"];
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected bool ForwardPageMethodsToChildControls
        {
            get
            {
                return _forwardPageMethodsToChildControls;
            }
            set
            {
                _forwardPageMethodsToChildControls = value;
            }
        }

        #region "Virtuals for overriding"
        public virtual bool LogAccess()
        {
            return true;
        }
        #endregion


        /// <summary>
        /// Registers the layout script only when at least one region is to be rendered, and always
        /// registers the declaration block, even when it is empty. The ScriptManager keys register
        /// each block only once per page type.
        /// </summary>
        protected void BuildLayout()
        {
            if (_Layout.AtLeastOneRegionToRender())
                ScriptManager.RegisterClientScriptBlock(this, GetType(), "OmniaLayout", _Layout.GetLayoutScript(), true);

            string sScripts = "";
            // Fragments are joined in the order they were added, each wrapped in a newline and
            // indentation.
            foreach (string sScript in _declarationScripts)
                sScripts += "\r\n\t\t\t\t" + sScript + "\r\n\t\t\t";
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "OmniaDeclarationScriptsBlock", sScripts, true);
        }

        //Add a script block to be inserted in the "OmniaDeclarationScriptsBlock" script registration section
        //Pre declaration of JS object (like "var toto;") are expected to resolve script declaration issue when several dependencies exists between controls.
        public void AddDeclarationScriptBlock(string scriptBlock)
        {
            _declarationScripts.Add(scriptBlock);
        }

        //This script is to avoid ajax alert message client side
        private string GetAjaxErrorHandlerScript()
        {
            return "\r\n            // ******************************\r\n            //Avoid ajax alert message client side (XY - 28-3-2008)\r\n            try\r\n            {\r\n                Sys.Application.add_load(AppLoad);\r\n            }\r\n            catch(ex)\r\n            {\r\n                //alert(ex);\r\n            }\r\n             \r\n            function AppLoad()\r\n            {\r\n              Sys.WebForms.PageRequestManager.getInstance().add_endRequest(EndRequest);\r\n              Sys.WebForms.PageRequestManager.getInstance().add_beginRequest(BeginRequest);\r\n            }\r\n             \r\n            function BeginRequest(sender, args) {\r\n                //alert('BeginRequest');\r\n            }\r\n             \r\n            function EndRequest(sender, args) {\r\n              // Check to see if there's an error on this request.\r\n              if (args.get_error() != undefined)\r\n              {\r\n                // If there is, show the custom error.\r\n                //alert('CustomAjaxError:' + args); \r\n             \r\n                // Let the framework know that the error is handled, \r\n                //  so it doesn't throw the JavaScript alert.\r\n                args.set_errorHandled(true);\r\n              }\r\n            }\r\n        ";
        }

        /// <summary>
        /// Uses the first comma-separated entry of X-Forwarded-For, trimmed, e.g. 'a, b' gives 'a'.
        /// Without the header it returns the connection's UserHostAddress.
        /// </summary>
        public static string GetClientIp()
        {
            string result;
            string xForwardedFor = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (!string.IsNullOrEmpty(xForwardedFor))
            {
                result = xForwardedFor.Split(',')?.FirstOrDefault()?.Trim();
                if (result is null)
                {
                    return HttpContext.Current.Request.UserHostAddress;
                }
            }
            else
            {
                result = HttpContext.Current.Request.UserHostAddress;
            }
            return result;
        }
    }
}

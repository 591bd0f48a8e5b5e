/*
 * Works out which desktop modules and menu icons the session's user may see. It combines rights
 * from OmniaUserRights, a session "debug" flag that turns on every page, an application setting
 * for priority reports, and menu rows from the WS_Configuration web service. GetActiveModules
 * returns a one-column table of module keys, which DesktopJavascript turns into the client's
 * module list. GetMenuIconsByUserId is marked as a data-object select method and maps enabled
 * top-level menu rows to DesktopMenuIcon objects. Most methods read the session passed to the
 * constructor, so an instance made with the parameterless constructor has no session until
 * GetMenuIconsByUserId supplies one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Web;

/// <summary>
/// Marks the class as a data object, so ObjectDataSource-style designers can pick it and its select
/// method.
/// </summary>
[DataObject(true)]
public class DesktopManager
{
    /// <summary>
    /// Null when the parameterless constructor is used. GetActiveModules and IsPageEnabled need it
    /// to be set.
    /// </summary>
    private System.Web.SessionState.HttpSessionState _session;

    private WebDesktopApp.WS_Access.User _currentUser = null;
    /// <summary>
    /// Read through HttpContext.Current.Session rather than _session, and cached once a non-null
    /// user is found. While no user is stored, every call looks it up again.
    /// </summary>
    public WebDesktopApp.WS_Access.User CurrentUser
    {
        get
        {
            if (_currentUser == null)
            {
                System.Web.SessionState.HttpSessionState objSession = HttpContext.Current.Session;
                _currentUser = (WebDesktopApp.WS_Access.User)objSession["currentUser"];
            }
            return _currentUser;
        }
    }

    /// <summary>
    /// Any non-null value stored under "debug" turns debug on, even a stored false, and debug makes
    /// every page count as enabled.
    /// </summary>
    public bool IsDebug
    {
        get
        {
            if (HttpContext.Current.Session["debug"] == null)
                return false;
            return true;
        }
    }

    public DesktopManager(System.Web.SessionState.HttpSessionState session)
    {
        _session = session;
    }

    public DesktopManager() { }

    /// <summary>
    /// Get the list of the active modules
    /// </summary>
    /// <returns>DataTable containing active modules</returns>
    /// <param name="clientIp">IP address of the client browser </param>
    public DataTable GetActiveModules(string clientIp)
    {
        string page, moduleKey;
        OmniaUserRights omniaUserRights = OmniaUserRights.GetRightsFromSession(_session);
        WebDesktopApp.WS_Access.User CurrentUser = (WebDesktopApp.WS_Access.User)_session["currentUser"];
        DataTable modules = new DataTable("ActiveModules");
        modules.Columns.Add("key", typeof(System.String));

        moduleKey = "mv"; page = "MAPVIEW";
        if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "so"; page = "SYSTEMOVERVIEW";
        if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        // The command, diagram, report and traffic-data keys also require TRAFFIC_CONTROL, on top
        // of each one's own page right.
        if (omniaUserRights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            moduleKey = "cpe"; page = "COMMANDPANEL";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

            moduleKey = "cs"; page = "COMMANDSCHEDULER";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

            moduleKey = "co"; page = "COMMANDOVERVIEW";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

            moduleKey = "jv"; page = "JUNCTIONVIEW";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

            moduleKey = "sgsel"; page = "SIGNALGROUPDIAGRAM";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }
            
            moduleKey = "tsd"; page = "TIMESPACEDIAGRAM";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

            moduleKey = "ptr"; page = "PRIORITY_REPORT";
            // Priority reports need both the page right and the PriorityReportsEnabled setting.
            // Debug mode makes the page check pass but leaves the setting check in force.
            if (IsPageEnabled(page) && IsPriorityReportsEnabled()) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }
            
            moduleKey = "sr2"; page = "STATUSREPORT";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }
            
            moduleKey = "hst"; page = "HISTORICALSTATUS";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }
                    
            moduleKey = "td"; page = "TRAFFICDATA";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

            moduleKey = "pr"; page = "PERFORMANCE_MONITOR";
            if (IsPageEnabled(page)) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }
        }

        moduleKey = "videostorage";
        if (IsPageEnabled("CCTV")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        // The six vms keys all depend on the one VMS page right, so they are added or left out
        // together. The same holds for videostorage and videowall under CCTV.
        moduleKey = "vmsmap";
        if (IsPageEnabled("VMS")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "vmsscenarios";
        if (IsPageEnabled("VMS")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "vmshistory";
        if (IsPageEnabled("VMS")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "vmsevents";
        if (IsPageEnabled("VMS")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "vmseventshistory";
        if (IsPageEnabled("VMS")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "vmsmessages";
        if (IsPageEnabled("VMS")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "videowall";
        if (IsPageEnabled("CCTV")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        moduleKey = "mngconsole";
        if (IsPageEnabled("MANAGEMENT_CONSOLE")) { DataRow row = modules.NewRow(); row["key"] = moduleKey; modules.Rows.Add(row); }

        return modules;
    }

    /// <summary>
    /// Check if the page is visible for the current user. 
    /// </summary>
    public bool IsPageEnabled(string page)
    {
        if (IsDebug)
        {
            return (true);
        }
        return OmniaUserRights.GetRightsFromSession(_session).UserCanAccess(page);
    }

    /// <summary>
    /// Same as IsPageEnabled, but it checks the edit right instead of the access right.
    /// </summary>
    public bool IsPageEditabled(string page)
    {
        if (IsDebug)
        {
            return (true);
        }
        return OmniaUserRights.GetRightsFromSession(_session).UserCanEdit(page);
    }

    /// <summary>
    /// Check if the module is active and needs to be loaded. 
    /// </summary>
    private bool IsModuleEnabled(DataTable modules, string key)
    {
        string filter = string.Format("key='{0}'", key);
        if (modules.Select(filter).Length == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the menu description
    /// </summary>
    /// <param name="translationKey">transaltionKey if exists, else null</param>
    /// <param name="Name">The menu Name</param>
    /// <param name="Description">The menu Description</param>
    /// <returns>the menu description</returns>
    private string GetMenuDescription(object translationKey, object Name, object Description)
    {
        string description = "";

        object localized = (translationKey == DBNull.Value) ? ((Description == DBNull.Value) ? "" : (string)Description) : HttpContext.GetGlobalResourceObject("MenuResources", (string)translationKey);
        if (localized != null)
        {
            description = localized.ToString();
        }
        return description;
    }

    /// <summary>
    /// Get the desktop menu icons list
    /// </summary>
    /// <param name="userId">LoggedIn userId</param>
    /// <returns>List of desktop menu icons</returns>
    [DataObjectMethod(DataObjectMethodType.Select)]
    public List<DesktopMenuIcon> GetMenuIconsByUserId(object session, int userId, bool integratedview)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration NCWebService = new WebDesktopApp.WS_Configuration.WS_Configuration();
        //get the completed menu icons list
        DataTable mItems = NCWebService.GetUIMenus(userId);

        if (_session == null)
            _session = (System.Web.SessionState.HttpSessionState)session;
        OmniaUserRights omniaUserRights = OmniaUserRights.GetRightsFromSession(_session);

        List<DesktopMenuIcon> desktopIcons = new List<DesktopMenuIcon>();

        for (int i = 0; i < mItems.Rows.Count; i++)
        {
            DataRow row = mItems.Rows[i];

            // Keeps only enabled rows shown on the desktop that have no parent menu, a function
            // code, and a SYSTEM right for that code. Enabled and ShowInDesktop must be byte
            // columns, or the casts throw.
            if ((byte)row["Enabled"] == (byte)1 &&
                (byte)row["ShowInDesktop"] == (byte)1 &&
                row["ParentMenuID"] == DBNull.Value &&
                row["FunctionCode"] != DBNull.Value &&
                omniaUserRights.UserCan((string)row["FunctionCode"], OmniaUserRights.OBJECT_TYPE.SYSTEM))
            {
                DesktopMenuIcon icon = new DesktopMenuIcon();
                // When IconClass is DBNull the stored class becomes "function  () { }". Otherwise
                // it is "function " followed by the value, for example "function x1".
                var iconValue = (row["IconClass"] != DBNull.Value ? (string)row["IconClass"] : " () { }");
                string iconClass = "function " + iconValue;
                icon.IconClass = iconClass;

                //prepares the description for the row
                string desc = "";
                // Uses TranslationKey when present; otherwise it looks up Name plus "Label". A
                // missing resource leaves the text empty.
                object localizedDesc = (row["TranslationKey"] != DBNull.Value) ? HttpContext.GetGlobalResourceObject("MenuResources", (string)row["TranslationKey"]) : HttpContext.GetGlobalResourceObject("MenuResources", (string)row["Name"] + "Label");
                if (localizedDesc != null)
                {
                    desc = localizedDesc.ToString();
                }

                icon.Key = (string)row["ModuleIdentifier"];
                icon.Text = desc;
                if (row["KeyboardShortCut"] != DBNull.Value)
                {
                    icon.ShortCut = (string)row["KeyboardShortCut"];
                }

                desktopIcons.Add(icon);
            }
        }

        // For right-to-left sessions the icon list is reversed, so the icons appear in the
        // mirrored order.
        if (RTL.IsSupported(_session))
            desktopIcons.Reverse();
        return desktopIcons;

    }

    /// <summary>
    /// True only when the PriorityReportsEnabled setting equals "true" in any letter case. A
    /// missing or different value gives false.
    /// </summary>
    private bool IsPriorityReportsEnabled()
    {
        bool PriorityReportsEnabled = false;

        if (ConfigurationManager.AppSettings["PriorityReportsEnabled"] != null)
        {
            if (ConfigurationManager.AppSettings["PriorityReportsEnabled"].ToLower() == "true")
                PriorityReportsEnabled = true;
            else
                PriorityReportsEnabled = false;
        }

        return PriorityReportsEnabled;
    }


}

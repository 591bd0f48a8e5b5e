/*
 * Backs the system-settings page. On the first load, Page_Load sets up the center layout and
 * generates the default configuration. The PreRender handler then writes global JavaScript
 * variables into the page header: tree node definitions, available tabs, user skills, severity
 * colours and the system alarm type id. It ends by loading the page script. The client then calls
 * the static [WebMethod] page methods. Most of them create a WS_Configuration or WS_Access2 proxy,
 * make one call and reshape the returned DataTable into positional object arrays or JSON tree
 * strings. User-scoped queries read the logged-in User from session key "currentUser", and labels
 * come from global resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

using OmniaResourcesProvider;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Page for users, roles, function levels, areas, groups, authentication servers, alarm severities
/// and contacts. Access to it is tied to the function code returned by GetPageAccessFunctionCode.
/// </summary>
public class SystemSettings : OMNIAPage
{
    /// <summary>
    /// Runs on every request. Layout settings are applied each time, but the client panel and
    /// default configuration are only set up on the first load.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The handler is attached on postbacks too; SystemOverview_PreRender checks IsPostBack
        // itself and returns early.
        this.PreRender += new System.EventHandler(this.SystemOverview_PreRender);
        ((OMNIA)(this.Master)).FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        // The center region is forced visible with a border layout and no scrolling, so the client
        // panel added below fills it.
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        // On postback the panel already exists client side, so neither the component nor the
        // default configuration is produced again.
        if (IsPostBack)
        {
            return;
        }

        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        WS_Configuration ws = new WS_Configuration();
        // Runs before PreRender in the page lifecycle, so the severity colours, skills and alarm
        // type read there are queried after this call.
        ws.GenerateDefaultConfiguration();
    }

    /// <summary>
    /// Builds the header scripts that the page script expects as globals: json, alarmjson,
    /// generaljson, availableTabs, userSkillsItems, systemNodeId, arrayColor, getColorBox,
    /// arrayColorPalette and arrayWorkOnSiteColorPalette. Nothing is registered on postback.
    /// </summary>
    void SystemOverview_PreRender(object sender, System.EventArgs e)
    {
        if (IsPostBack)
        {
            return;
        }

        /* register CheckColumn to render checkbox component */
        OMNIA omnia = ((OMNIA)this.Master);
        // The one-argument calls pass a script path. The calls with false pass inline script text
        // built here.
        omnia.RegisterClientScriptResourceInHeader("Scripts/OmniaCheckColumn.js");

        /*  generate tree nodes  */
        string TreeJson = " var json = " + JsonTreeNodeDefinition() + "; ";
        omnia.RegisterClientScriptResourceInHeader(TreeJson, false);

        // alarmjson may be an empty array when the user lacks every edit right that
        // AlarmJsonTreeNodeDefinition checks.
        string AlarmTreeJson = " var alarmjson = " + AlarmJsonTreeNodeDefinition() + "; ";
        omnia.RegisterClientScriptResourceInHeader(AlarmTreeJson, false);

        string GeneralTreeJson = " var generaljson = " + GeneralJsonTreeNodeDefinition() + "; ";
        omnia.RegisterClientScriptResourceInHeader(GeneralTreeJson, false);

        /* get id of system alarm type */
        string systemNodeId = "var systemNodeId = " + GetSystemAlarmTypeID().ToString()+ ";";

        WS_Configuration ws = new WS_Configuration();

        /* available tabs */
        var availableTabs = new ArrayList();
        // With a "custom" parameter, only trees whose parameter is exactly "yes" are listed. For
        // example, ?custom=1&AlarmTree=yes gives ['AlarmTree'], and ?custom=1 alone gives an empty
        // array. Without "custom", all three are listed.
        if (Request["custom"] != null)
        {
            if(Request["selectionTree"] == "yes")
            {
                // Entries carry their own single quotes so the Join below yields JavaScript string
                // literals.
                availableTabs.Add("'selectionTree'");
            }

            if (Request["AlarmTree"] == "yes")
            {
                availableTabs.Add("'AlarmTree'");
            }

            if (Request["generalTree"] == "yes")
            {
                availableTabs.Add("'generalTree'");
            }
        }
        else
        {
            availableTabs.Add("'selectionTree'");
            availableTabs.Add("'AlarmTree'");
            availableTabs.Add("'generalTree'");
        }

        // Each skill becomes a (labelKey, skillId) pair. JsonConvert writes a Tuple as an object
        // with Item1 and Item2 properties.
        DataTable dtUserSkills = ws.GetUserSkills();

        var userSkillsItems = new ArrayList();

        if (dtUserSkills != null)
        {
            for (int i = 0; i < dtUserSkills.Rows.Count; i++)
            {
                string labelKey = dtUserSkills.Rows[i]["labelKey"] as string;
                // An unboxing cast: the skillId column must hold Int32, or an InvalidCastException
                // is raised.
                int skillId = (int)dtUserSkills.Rows[i]["skillId"];

                var skillRow = new Tuple<string, int>(labelKey, skillId);
                userSkillsItems.Add(skillRow);
            }
        }

        // ToArray with typeof(string) gives a real string[], which String.Join needs. With no tabs
        // the result is "var availableTabs = [];".
        string availableTabsJson = "var availableTabs = [" + String.Join(",", (string[])availableTabs.ToArray(typeof(string))) + "];";
        omnia.RegisterClientScriptResourceInHeader(availableTabsJson, false);

        string userSkillsItemsJson = JsonConvert.SerializeObject(userSkillsItems);
        // The skills JSON is wrapped in single quotes, so the client receives a string and must
        // parse it to get the array.
        omnia.RegisterClientScriptResourceInHeader("const userSkillsItems = '" + userSkillsItemsJson + "';", false);

        omnia.RegisterClientScriptResourceInHeader(systemNodeId, false);

        omnia.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
        omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSystemSettings.js");
        omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");
        omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSystemOverview.js");

        // These three page methods are reused here because each returns ready-made script text
        // rather than data.
        omnia.RegisterClientScriptResourceInHeader(ColorSeverityMatrix(), false);
        omnia.RegisterClientScriptResourceInHeader(GetSeverityPaletteJson(), false);
        omnia.RegisterClientScriptResourceInHeader(GetWorkOnSiteJson(), false);

        // load it always. It is clear who can see which tabs.
        omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SystemSettings.js&checkpermission=1");
    }

    /// <summary>
    /// implements base method from OMNIAPage declaring the page's access function code
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        // Function code that OMNIAPage uses for this page's access check.
        return ("SYSTEMSETTINGS_ACCESS");
    }

    /// <summary>
    /// Creates a user when userid parses to 0, otherwise updates that user, and then stores the
    /// skill ids. values arrives from the client as a JSON object deserialized into
    /// Dictionary&lt;string, object&gt;. The keys userid, username, firstname, lastname, ldap,
    /// usergroupid and email must all exist, or the indexer throws.
    /// </summary>
    [WebMethod]
    public static void StoreUser(object values, int[] skills)
    {
        if (values != null)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            Dictionary<string, object> userValues = (Dictionary<string, object>)values;

            WS_Access2 access = new WS_Access2();
            int userid = 0;
            // A missing or non-numeric id leaves userid at 0, which the rest of the method treats
            // as a new user.
            int.TryParse(userValues["userid"].ToString(), out userid);
            // User names are stored in lower case using the invariant culture, so casing does not
            // depend on the server locale.
            string username = userValues["username"].ToString().ToLower(culture);
            string firstname = userValues["firstname"].ToString();
            string lastname = userValues["lastname"].ToString();
            string ldap = userValues["ldap"].ToString().Trim();
            // The domain is derived from the ldap value by the service. When it equals the
            // localized local-login label, it is replaced with null below.
            string domain = access.GetDomainFromName(ldap);
            string usergroupid = userValues["usergroupid"].ToString().Trim();
            string LocalLabel = HttpContext.GetGlobalResourceObject("MenuResources", "LDAPLocalLabel").ToString().Trim();
            string useremail = userValues["email"].ToString();

            if (domain == LocalLabel)
            {
                domain = null;
            }

            bool enabled = false;
            string tmpenabled = "";
            try
            {
                // Unchecked HTML checkboxes are not posted, so a missing "enabled" key throws
                // KeyNotFoundException. It is caught here and the user is stored as disabled.
                tmpenabled = userValues["enabled"].ToString();
            }
            catch (Exception)
            {
                tmpenabled = "";
            }

            // Only the literal checkbox value "on" enables the user; any other value, such as
            // "true", leaves enabled false.
            if (tmpenabled == "on")
            {
                enabled = true;
            }

            // The group is passed only for new users: int.Parse(usergroupid) when userid is 0,
            // otherwise -1. For example, userid "0" with usergroupid "5" passes 5, and userid "12"
            // passes -1 whatever usergroupid holds. For a new user a non-numeric usergroupid
            // throws FormatException.
            access.UpdateUser(userid, username, firstname, lastname, domain, enabled, (userid == 0 ? int.Parse(usergroupid) : -1), useremail);

            // an edited user's skills are set even when none is left, so that the removed ones go
            if (skills.Length > 0 || userid != 0)
            {
                // For a new user with an empty skills array the call is skipped. skills must not
                // be null, since its Length is read.
                access.AddUserSkills(skills, userid);
            }
        }
    }

    /// <summary>
    /// Sets a new password after checking the two entries are identical. The comparison is ordinal
    /// and case-sensitive.
    /// </summary>
    [WebMethod]
    public static void ChangeUserPassword(object values)
    {
        if (values != null)
        {
            Dictionary<string, object> userValues = (Dictionary<string, object>)values;

            int userid = 0;
            int.TryParse(userValues["userid"].ToString(), out userid);

            string password1 = userValues["password1"].ToString();
            string password2 = userValues["password2"].ToString();

            if (password1 != password2)
            {
                // The exception returns to the client as a failed page-method call, and the
                // password service is never contacted.
                throw new Exception("Confirm password must match password");
            }

            WS_Access2 access = new WS_Access2();
            access.ChangePassword(userid, password1);
        }
    }

    /// <summary>
    /// Passes the id straight to the service; the result and any error are the service's.
    /// </summary>
    [WebMethod]
    public static void DeleteUser(int userid)
    {
        WS_Access2 access = new WS_Access2();
        access.DeleteUser(userid);
    }

    /// <summary>
    /// Returns one row per user visible to the logged-in user in the given group. Each row has 11
    /// fixed columns followed by one column per skill, in the order GetUserSkills returns them. A
    /// skill column holds the skill's labelKey when the user has it, or "" when not.
    /// </summary>
    [WebMethod]
    public static object[] GetUsers(int groupId)
    {
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        WS_Configuration ws = new WS_Configuration();

        // we have to count the visible roles
        DataTable dtUserSkills = ws.GetUserSkills();

        var userSkillsItems = new ArrayList();

        if (dtUserSkills != null)
        {
            for (int i = 0; i < dtUserSkills.Rows.Count; i++)
            {
                string labelKey = dtUserSkills.Rows[i]["labelKey"] as string;

                userSkillsItems.Add(labelKey);
            }
        }

        // The column count must match the client grid. With three skills each row has 14 cells,
        // indices 0 to 13.
        int columns = userSkillsItems.Count + 11; // 11 default columns

        DataTable users = ws.GetUsersForUserAndGroup(loggedUser._iUserID, groupId);

        try
        {
            ArrayList expSels = new ArrayList();

            if (users != null)
                for (int i = 0; i < users.Rows.Count; i++)
                {
                    DataRow user = users.Rows[i];
                    object[] expSel = new object[columns];

                    // Column 0 is always the string "1".
                    expSel[0] = 1.ToString();

                    int currentUserId = int.Parse(user["UserID"].ToString());

                    string authenicationUrl = "";
                    string authenticationName = "";
                    // A user with neither a server Name nor Url is shown with the localized
                    // local-login label and an empty URL.
                    if ((user["Name"] == DBNull.Value) && (user["Url"] == DBNull.Value))
                    {
                        authenticationName = HttpContext.GetGlobalResourceObject("MenuResources", "LDAPLocalLabel").ToString();
                    }
                    else
                    {
                        if (user["Url"] != DBNull.Value)
                        {
                            authenicationUrl = user["Url"].ToString();
                        }

                        if (user["Name"] != DBNull.Value)
                        {
                            authenticationName = user["Name"].ToString();
                        }
                    }

                    expSel[1] = currentUserId;
                    expSel[2] = user["UserName"].ToString().Trim();
                    expSel[3] = user["FirstName"].ToString().Trim();
                    expSel[4] = user["LastName"].ToString().Trim();
                    // Column 5 is 1 only for UserID greater than 1, so ids 0 and 1 get 0.
                    expSel[5] = (currentUserId > 1 ? 1 : 0);
                    expSel[6] = authenticationName;
                    expSel[7] = authenicationUrl;
                    // Both casts unbox, so Enabled must be a bit column and Inherited an Int32
                    // column.
                    expSel[8] = (bool)user["Enabled"];
                    expSel[9] = (int)user["Inherited"];
                    expSel[10] = user["EMail"].ToString().Trim();

                    // DBNull.ToString() returns "", so a null SkillsLabelKey gives an empty array.
                    // Otherwise the comma list is split and trimmed; "B, C" becomes ["B","C"].
                    string[] assignedSkills = string.IsNullOrEmpty(user["SkillsLabelKey"]?.ToString()) ? new string[] { } : user["SkillsLabelKey"].ToString().Split(',').Select(s => s.Trim()).ToArray();
                    for (int j = 0; j < userSkillsItems.Count; j++)
                    {
                        int colIdx = 11 + j;
                        // Example: skills [A,B] and assigned ["B","C"] give column 11 = "" and
                        // column 12 = "B". C is not among the skills and is ignored.
                        if (assignedSkills.Contains(userSkillsItems[j].ToString().Trim()))
                        {
                            expSel[colIdx] = userSkillsItems[j];
                        }
                        else
                        {
                            expSel[colIdx] = "";
                        }
                    }

                    expSels.Add(expSel);

                }

            // expSels holds object[] rows, so ToArray(typeof(object[])) yields object[][],
            // returned through the object[] signature.
            object[] ret = (object[][])expSels.ToArray(typeof(object[]));
            return (ret);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Returns every function as [FunctionID, FunctionLevelID, ObjectTypeID, function text, object
    /// type text, level text]. Each text is localized where possible.
    /// </summary>
    [WebMethod]
    public static object[] GetFunctions()
    {
        WS_Access2 access = new WS_Access2();
        DataTable functions = access.GetURFunctions();

        ArrayList expSels = new ArrayList();

        if (functions != null)
            for (int i = 0; i < functions.Rows.Count; i++)
            {
                DataRow function = functions.Rows[i];
                string type = function["ObjectTypeDescription"].ToString().Trim();
                // When the resource key is missing, GetGlobalResourceObject returns null.
                // ToString() then throws, and the empty catch keeps the raw trimmed text as the
                // fallback. The same pattern is used for the function and level descriptions
                // below.
                try
                {
                    type = HttpContext.GetGlobalResourceObject("SystemSettings", function["ObjectTypeDescription"].ToString().Trim()).ToString();
                }
                catch
                { }

                string funct = function["FunctionDescription"].ToString().Trim();
                try
                {
                    funct = HttpContext.GetGlobalResourceObject("SystemSettings", function["FunctionDescription"].ToString().Trim()).ToString();
                }
                catch
                { }

                string flvl = function["FunctionLevelDescription"].ToString().Trim();
                try
                {
                    flvl = HttpContext.GetGlobalResourceObject("SystemSettings", function["FunctionLevelDescription"].ToString().Trim()).ToString();
                }
                catch
                { }

                // Positions 3 to 5 hold function, type and level, in that order, not the order
                // they were computed.
                object[] expSel = new object[6];

                expSel[0] = int.Parse(function["FunctionID"].ToString());
                expSel[1] = int.Parse(function["FunctionLevelID"].ToString());
                expSel[2] = int.Parse(function["ObjectTypeID"].ToString());
                expSel[3] = funct;
                expSel[4] = type;
                expSel[5] = flvl;

                expSels.Add(expSel);
            }


        object[] ret = (object[][])expSels.ToArray(typeof(object[]));

        return (ret);
    }

    /// <summary>
    /// Returns function levels as [FunctionLevelID, localized description], falling back to the raw
    /// description when no resource exists.
    /// </summary>
    [WebMethod]
    public static object[] GetFunctionsLevels()
    {
        WS_Access2 access = new WS_Access2();
        DataTable levels = access.GetURFunctionLevels();

        ArrayList expSels = new ArrayList();

        if (levels != null)
            for (int i = 0; i < levels.Rows.Count; i++)
            {
                DataRow level = levels.Rows[i];
                string flvl = level["Description"].ToString().Trim();
                try
                {
                    flvl = HttpContext.GetGlobalResourceObject("SystemSettings", level["Description"].ToString().Trim()).ToString();
                }
                catch
                { }

                object[] expSel = new object[2];

                expSel[0] = int.Parse(level["FunctionLevelID"].ToString());
                expSel[1] = flvl;

                expSels.Add(expSel);
            }


        object[] ret = (object[][])expSels.ToArray(typeof(object[]));

        return (ret);
    }

    [WebMethod]
    public static void ChangeFunctionLevel(int functionid, int newfunctionlevelid)
    {
        WS_Access2 access = new WS_Access2();
        // The service method is called by its own name, UpdateURFuctionLevel. It differs from
        // UpdateURFunctionLevel, which StoreFunctionLevel uses.
        access.UpdateURFuctionLevel(functionid, newfunctionlevelid);
    }

    /// <summary>
    /// Returns roles as [RoleID, Code, Description, flag]. The flag is 1 only for RoleID above 6;
    /// RoleID 7 gives 1 and RoleID 6 gives 0.
    /// </summary>
    [WebMethod]
    public static object[] GetRoles()
    {
        WS_Access2 access = new WS_Access2();
        DataTable roles = access.GetURRoles();

        ArrayList expSels = new ArrayList();

        if (roles != null)
            for (int i = 0; i < roles.Rows.Count; i++)
            {
                DataRow role = roles.Rows[i];
                object[] expSel = new object[4];

                int roleId = int.Parse(role["RoleID"].ToString());
                expSel[0] = roleId;
                expSel[1] = role["Code"].ToString().Trim();
                expSel[2] = role["Description"].ToString().Trim();
                expSel[3] = roleId > 6 ? 1 : 0;
                expSels.Add(expSel);
            }


        object[] ret = (object[][])expSels.ToArray(typeof(object[]));
        return (ret);
    }

    /// <summary>
    /// Returns the function levels of one role as [FunctionLevelID, label, enabled, roleid as
    /// string].
    /// </summary>
    [WebMethod]
    public static object[] GetFunctionLevelsForRole(int roleid)
    {
        WS_Access2 access = new WS_Access2();
        DataTable levels = access.GetURRoleRights(roleid);

        ArrayList expSels = new ArrayList();

        if (levels != null)
        {
            for (int i = 0; i < levels.Rows.Count; i++)
            {
                DataRow level = levels.Rows[i];

                object[] expSel = new object[4];
                expSel[0] = int.Parse(level["FunctionLevelID"].ToString());

                // Unlike GetFunctionsLevels, there is no fallback here. When the resource is
                // missing, column 1 stays null.
                try
                {
                    string flvl = HttpContext.GetGlobalResourceObject("SystemSettings", level["FunctionLevel"].ToString().Trim()).ToString();
                    expSel[1] = flvl;
                }
                catch
                { }

                // Enabled is read as an integer and any non-zero value becomes true, so "0" gives
                // false and "1" gives true. A non-numeric value throws FormatException.
                expSel[2] = Convert.ToBoolean(int.Parse(level["Enabled"].ToString()));
                expSel[3] = roleid.ToString();

                expSels.Add(expSel);
            }
        }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));

        return (ret);
    }

    [WebMethod]
    public static void SetFunctionLevelEnabledForRole(int functionlevelid, int roleid, bool enabled)
    {
        WS_Access2 access = new WS_Access2();
        // The service takes the role id first and the function level id second, the reverse of
        // this method's parameters.
        access.SetURRoleRightEnabled(roleid, functionlevelid, enabled);
    }

    /// <summary>
    /// Creates or updates a role from the client's roleid, code and description keys. A missing or
    /// non-numeric roleid becomes 0.
    /// </summary>
    [WebMethod]
    public static void StoreRole(object values)
    {
        if (values != null)
        {
            Dictionary<string, object> roleValues = (Dictionary<string, object>)values;

            int roleid = 0;
            int.TryParse(roleValues["roleid"].ToString(), out roleid);
            string code = roleValues["code"].ToString();
            string countryDescription = roleValues["description"].ToString();

            WS_Access2 access = new WS_Access2();
            access.UpdateRole(roleid, code, countryDescription);
        }
    }

    [WebMethod]
    public static void DeleteRole(int roleid)
    {
        WS_Access2 access = new WS_Access2();
        access.DeleteRole(roleid);
    }

    /// <summary>
    /// Creates or updates a function level. An unparseable functionlevelid becomes 0, and the
    /// description is passed unchanged.
    /// </summary>
    [WebMethod]
    public static void StoreFunctionLevel(object values)
    {
        if (values != null)
        {
            Dictionary<string, object> levelValues = (Dictionary<string, object>)values;

            int functionlevelid = 0;
            int.TryParse(levelValues["functionlevelid"].ToString(), out functionlevelid);
            string description = levelValues["description"].ToString();

            WS_Access2 access = new WS_Access2();
            access.UpdateURFunctionLevel(functionlevelid, description);
        }
    }

    [WebMethod]
    public static void DeleteFunctionLevel(int functionlevelid)
    {
        WS_Access2 access = new WS_Access2();
        access.DeleteURFunctionLevel(functionlevelid);
    }

    /// <summary>
    /// Builds the area tree for one area type as a JSON array holding a single root node with id
    /// "0". The root text comes from the "SystemRoot" cache entry, or "" when absent. Nodes are
    /// marked editable when their AreaID is among the logged-in user's own areas. level is the
    /// level given to the root's direct children; each deeper tier adds one.
    /// </summary>
    [WebMethod]
    public static string GetAreas(string areaType, int level)
    {
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        WS_Configuration ws_config = new WS_Configuration();
        DataTable usersAreas = ws_config.GetUserAreas(loggedUser._iUserID);

        Hashtable editableAreas = new Hashtable();

        foreach (DataRow area in usersAreas.Rows)
        {
            // Hashtable.Add throws ArgumentException if GetUserAreas returns the same AreaID
            // twice. The key is unboxed, so AreaID must be Int32.
            editableAreas.Add((int)area["AreaID"], area["AreaID"]);
        }

        JArray jRootTreeNode = new JArray();
        WS_Access2 ws = new WS_Access2();
        DataTable areas = ws.GetURAreasVisibleForUserWalk(loggedUser._iUserID);

        JObject jTreeNodeRoot = new JObject();
        int parentAreaId = 0;
        jTreeNodeRoot.Add("id", parentAreaId.ToString());
        string systemRootDescr = HttpContext.Current.Cache["SystemRoot"] != null ? HttpContext.Current.Cache["SystemRoot"].ToString() : "";
        jTreeNodeRoot.Add("text", systemRootDescr);
        jTreeNodeRoot.Add("leaf", false);
        jTreeNodeRoot.Add("expanded", true);
        jTreeNodeRoot.Add("readOnly", true);
        jTreeNodeRoot.Add("level", 0);
        jTreeNodeRoot.Add("iconCls", "folder");
        // Area id 0 is editable only if the user's areas contain an AreaID of 0.
        jTreeNodeRoot.Add("editable", (editableAreas.ContainsKey(parentAreaId) ? 1 : 0));
        jTreeNodeRoot.Add("attributes", areaType);
        // The whole visible area table is passed down, and each recursion level filters it again
        // with DataTable.Select.
        JArray jChildTreeNode = GetChildAreas(parentAreaId, areas, editableAreas, areaType, level);
        jTreeNodeRoot.Add("children", jChildTreeNode);

        jRootTreeNode.Add(jTreeNodeRoot);

        return (JsonConvert.SerializeObject(jRootTreeNode).ToString());
    }

    /// <summary>
    /// Returns the child nodes of parentAreadId, recursing into each child so the full subtree is
    /// nested under "children". Sibling order follows the row order returned by Select.
    /// </summary>
    private static JArray GetChildAreas(int parentAreadId, DataTable areas, Hashtable editableAreas, string areaType, int level)
    {
        JArray jChildTreeNode = new JArray();
        // areaType is inserted unquoted into the filter expression, so it must be a literal the
        // DataTable expression parser accepts, such as a number. For areaType "1" and parent 0 the
        // filter is "AreaType = 1 AND (ParentAreaID is null or ParentAreaID=0) and AreaID <> 0".
        string filter = "AreaType = " + areaType + " AND ";
        if (parentAreadId == 0)
            filter += "(ParentAreaID is null or ParentAreaID=0) and AreaID <> " + parentAreadId.ToString();
        else
            filter += "ParentAreaID= " + parentAreadId.ToString();
        foreach (DataRow row in areas.Select(filter))
        {
            JObject jTreeNode = new JObject();
            jTreeNode.Add("id", (int)row["AreaID"]);
            jTreeNode.Add("text", (string)row["Description"]);
            jTreeNode.Add("hasGeom", row["hasGeom"].ToString());
            jTreeNode.Add("level", level);
            jTreeNode.Add("leaf", false);
            jTreeNode.Add("expanded", true);
            // Areas whose hasGeom text is "1" get the "area-folder" icon; every other value gets
            // "folder".
            jTreeNode.Add("iconCls", (row["hasGeom"].ToString() == "1" ? "area-folder" : "folder"));
            int nextChildsLevel = level + 1;

            // The recursion goes one level deeper for each parent-child link in the table.
            JArray jChildTreeNode2 = GetChildAreas(int.Parse(row["AreaID"].ToString()), areas, editableAreas, areaType, nextChildsLevel);
            jTreeNode.Add("children", jChildTreeNode2);

            jTreeNode.Add("editable", (editableAreas.ContainsKey((int)row["AreaID"]) ? 1 : 0));
            jTreeNode.Add("attributes", areaType);
            jChildTreeNode.Add(jTreeNode);
        }
        return (jChildTreeNode);
    }

    /// <summary>
    /// Builds the group tree visible to the logged-in user as a single-root JSON array. The root
    /// has id "0" and the localized "SystemUsers" label. Groups the user belongs to are flagged
    /// editable.
    /// </summary>
    [WebMethod]
    public static string GetGroups()
    {
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        WS_Configuration ws_config = new WS_Configuration();
        DataTable usersGroups = ws_config.GetUserGroups(loggedUser._iUserID);

        Hashtable editableGroups = new Hashtable();

        foreach (DataRow group in usersGroups.Rows)
        {
            // As with areas, a duplicate GroupID in GetUserGroups throws ArgumentException from
            // Hashtable.Add.
            editableGroups.Add((int)group["GroupID"], group["GroupID"]);
        }

        JArray jRootTreeNode = new JArray();
        WS_Access2 ws = new WS_Access2();
        DataTable groups = ws.GetURGroupsVisibleForUserWalk(loggedUser._iUserID); // get groups which are visible for the loedd user

        JObject jTreeNodeRoot = new JObject();
        int parentgroupId = 0;
        jTreeNodeRoot.Add("id", parentgroupId.ToString());
        string systemUsersDescr = HttpContext.GetGlobalResourceObject("MenuResources", "SystemUsers").ToString();
        jTreeNodeRoot.Add("text", systemUsersDescr);
        jTreeNodeRoot.Add("leaf", false);
        jTreeNodeRoot.Add("expanded", true);
        jTreeNodeRoot.Add("readOnly", true);
        jTreeNodeRoot.Add("iconCls", "folder");
        jTreeNodeRoot.Add("editable", (editableGroups.ContainsKey(parentgroupId) ? 1 : 0));
        JArray jChildTreeNode = GetChildGroups(parentgroupId, groups, editableGroups);
        jTreeNodeRoot.Add("children", jChildTreeNode);

        jRootTreeNode.Add(jTreeNodeRoot);

        return (JsonConvert.SerializeObject(jRootTreeNode).ToString());
    }

    /// <summary>
    /// Returns the child group nodes of parentGroupdId, recursing into each one. There is no type
    /// filter, unlike areas. A null Description becomes "". Name is cast to string, so a null Name
    /// throws InvalidCastException.
    /// </summary>
    private static JArray GetChildGroups(int parentGroupdId, DataTable groups, Hashtable editableGroups)
    {
        JArray jChildTreeNode = new JArray();

        string filter = "";
        if (parentGroupdId == 0)
            filter += "(ParentGroupID is null or ParentGroupID=0) and GroupID <> " + parentGroupdId.ToString();
        else
            filter += "ParentGroupID= " + parentGroupdId.ToString();
        foreach (DataRow row in groups.Select(filter))
        {
            JObject jTreeNode = new JObject();

            string description = string.Empty;
            if (row["Description"] != DBNull.Value)
            {
                description = row["Description"].ToString();
            }

            jTreeNode.Add("id", (int)row["GroupID"]);
            jTreeNode.Add("text", (string)row["Name"]);
            jTreeNode.Add("description", description);
            jTreeNode.Add("leaf", false);
            jTreeNode.Add("expanded", true);
            jTreeNode.Add("iconCls", "folder");

            JArray jChildTreeNode2 = GetChildGroups(int.Parse(row["GroupID"].ToString()), groups, editableGroups);
            jTreeNode.Add("children", jChildTreeNode2);

            // editableGroups is supplied by the caller. GetGroups passes the user's own groups,
            // while GetFreeGroupsForAddToArea passes the free groups of an area.
            jTreeNode.Add("editable", (editableGroups.ContainsKey((int)row["GroupID"]) ? 1 : 0));
            jChildTreeNode.Add(jTreeNode);
        }
        return (jChildTreeNode); ;
    }

    /// <summary>
    /// Returns "" for null. DBNull.Value is not null, but its ToString() also gives "", so database
    /// nulls end up blank as well.
    /// </summary>
    private static string NullToBlank(object obj)
    {
        if (obj == null)
        {
            return ("");
        }
        return (obj.ToString());
    }

    /// <summary>
    /// WebMethod(true) enables session state, which this method needs for "currentUser". It returns
    /// [id, "code - description", Inherited] for each device in the area. The system value "CET"
    /// selects intersections; any other value is passed on as a device system.
    /// </summary>
    [WebMethod(true)]
    public static object[][] GetDevicesForAreasWithInheritance(string system, int areaid)
    {
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        WS_Configuration ws = new WS_Configuration();

        DataTable devices = new DataTable();
        if (system == "CET")
            devices = ws.GetIntersectionsForUserAndArea(loggedUser._iUserID, areaid);
        else
            devices = ws.GetDevicesForUserAndArea(system, loggedUser._iUserID, areaid);

        ArrayList expSels = new ArrayList();

        if (devices != null)
        {
            for (int i = 0; i < devices.Rows.Count; i++)
            {
                DataRow device = devices.Rows[i];

                object[] expSel = new object[3];    // id desc inh

                if (system == "CET")
                {
                    expSel[0] = int.Parse(device["IntersectionID"].ToString());
                    // Only the description part is trimmed. Code "C12" and description " North "
                    // give "C12 - North", and a null code gives " - North".
                    expSel[1] = NullToBlank(device["ControllerExternalCode"]) + " - " + NullToBlank(device["IntersectionDescription"]).Trim();
                }
                else
                {
                    expSel[0] = int.Parse(device["DeviceID"].ToString());
                    expSel[1] = NullToBlank(device["ExternalCode"]) + " - " + NullToBlank(device["Description"]).Trim();
                }

                // Unboxing cast: Inherited must be an Int32 column.
                int inherited = (int)device["Inherited"];
                expSel[2] = inherited;

                expSels.Add(expSel);
            }
        }

        return (object[][])(expSels.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Moves an intersection, for "CET", or a device of another system to a new area, and returns
    /// the service's success flag.
    /// </summary>
    [WebMethod(Description = "")]
    public static bool ChangeDeviceArea(string system, int intersectionid, int newareaId)
    {
        WS_Configuration ws = new WS_Configuration();
        bool ret;
        if (system == "CET")
            ret = ws.ChangeIntersectionArea(intersectionid, newareaId);
        else
            ret = ws.ChangeDeviceArea(system, intersectionid, newareaId);
        return (ret);
    }

    /// <summary>
    /// Returns the service's result of moving the user to another group.
    /// </summary>
    [WebMethod(Description = "")]
    public static bool ChangeGroup(int userid, int newgroupid)
    {
        WS_Access2 access = new WS_Access2();
        return (access.ChangeUserGroup(userid, newgroupid));
    }

    /// <summary>
    /// The client uses -1 for a new area, which is passed to the service as 0. The method returns
    /// true whenever the service call returns without throwing.
    /// </summary>
    [WebMethod(Description = "")]
    public static bool UpdateArea(int areaid, string description, int parentareaid, int areaType)
    {
        WS_Configuration ws = new WS_Configuration();
        ws.UpdateArea((areaid == -1 ? 0 : areaid), description, parentareaid, areaType);
        return (true);
    }

    /// <summary>
    /// Same convention as UpdateArea: groupid -1 becomes 0, and true is returned once the service
    /// call completes.
    /// </summary>
    [WebMethod(Description = "")]
    public static bool UpdateGroup(int groupid, string description, int parentgroupid)
    {
        WS_Access2 ws = new WS_Access2();
        ws.UpdateGroup((groupid == -1 ? 0 : groupid), description, parentgroupid);
        return (true);
    }

    /// <summary>
    /// Removes an area's stored geometry. true only means no exception occurred.
    /// </summary>
    [WebMethod(Description = "")]
    public static bool DeleteAreaGemotry(int areaId)
    {
        WS_Configuration ws = new WS_Configuration();
        ws.DeleteAreaGemotry(areaId);
        return (true);
    }

    /// <summary>
    /// Returns true once DeleteArea returns. Exceptions from the service reach the client as a
    /// failed call.
    /// </summary>
    [WebMethod(Description = "")]
    public static bool RemoveArea(int areaid)
    {
        WS_Configuration ws = new WS_Configuration();
        ws.DeleteArea(areaid);
        return (true);
    }

    [WebMethod(Description = "")]
    public static bool RemoveGroup(int groupid)
    {
        WS_Access2 ws = new WS_Access2();
        ws.DeleteGroup(groupid);
        return (true);
    }

    /// <summary>
    /// Returns the users holding a role in the area as ["1", UserID, Username, Firstname, Lastname,
    /// RoleDescription, Inherited, flag]. The flag is 1 only for UserID above 1.
    /// </summary>
    [WebMethod(Description = "")]
    public static object[][] GetUsersWithRoleForArea(int areaid)
    {
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        WS_Access2 access = new WS_Access2();
        DataTable users = access.GetUsersWithRoleForArea(areaid);

        ArrayList expSels = new ArrayList();

        if (users != null)
            for (int i = 0; i < users.Rows.Count; i++)
            {
                DataRow user = users.Rows[i];

                object[] expSel = new object[8];

                expSel[0] = 1.ToString();

                int currentUserId = int.Parse(user["UserID"].ToString());

                expSel[1] = currentUserId;
                expSel[2] = NullToBlank(user["Username"]);
                expSel[3] = NullToBlank(user["Firstname"]);
                expSel[4] = NullToBlank(user["Lastname"]);
                expSel[5] = NullToBlank(user["RoleDescription"]);
                int inherited = (int)user["Inherited"];
                expSel[6] = inherited;
                expSel[7] = (currentUserId > 1 ? 1 : 0);

                expSels.Add(expSel);
            }

        return (object[][])(expSels.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Returns users offered for adding to the area as ["1", UserID, Username, Firstname, Lastname,
    /// flag]. The flag is 1 for UserID above 1.
    /// </summary>
    [WebMethod(Description = "")]
    public static object[][] GetFreeUsersForAddToArea(int areaid)
    {
        WS_Access2 access = new WS_Access2();
        DataTable users = access.GetFreeUsersForAddToArea(areaid);

        ArrayList expSels = new ArrayList();

        if (users != null)
            for (int i = 0; i < users.Rows.Count; i++)
            {
                DataRow user = users.Rows[i];

                object[] expSel = new object[6];

                expSel[0] = 1.ToString();

                int currentUserId = int.Parse(user["UserID"].ToString());

                expSel[1] = currentUserId;
                expSel[2] = NullToBlank(user["Username"]);
                expSel[3] = NullToBlank(user["Firstname"]);
                expSel[4] = NullToBlank(user["Lastname"]);
                expSel[5] = (currentUserId > 1 ? 1 : 0);

                expSels.Add(expSel);
            }

        return (object[][])(expSels.ToArray(typeof(object[])));
    }

    [WebMethod(Description = "")]
    public static void AddUserRoleToArea(int userid, int areaid, int roleid)
    {
        WS_Access2 access = new WS_Access2();
        access.AddURRoleToArea(userid, areaid, roleid);
    }

    /// <summary>
    /// The same id parameter carries a user id when isuser is true and a group id otherwise, and
    /// selects the user or group removal call.
    /// </summary>
    [WebMethod(Description = "")]
    public static void RemoveUserRoleFromArea(int id, int areaid, bool isuser)
    {
        WS_Access2 access = new WS_Access2();
        if (isuser)
            access.RemoveURRoleFromArea(id, areaid);
        else
            access.RemoveUGRoleFromArea(id, areaid);
    }

    /// <summary>
    /// Returns authentication servers as [ServerID as string, label, url, flag].
    /// </summary>
    [WebMethod]
    public static object[] GetServers()
    {
        WS_Access2 access = new WS_Access2();
        DataTable servers = access.GetServersList();

        ArrayList expSels = new ArrayList();
        if (servers != null)
            for (int i = 0; i < servers.Rows.Count; i++)
            {
                DataRow server = servers.Rows[i];

                string lbl = "";
                string url = "";


                // A row with neither Name nor Url stands for local login. It gets the localized
                // local label, an empty URL and flag false. Every other row gets flag true, with
                // "" for whichever of Name or Url is null.
                if ((server["Name"] == DBNull.Value) && (server["Url"] == DBNull.Value))
                {
                    lbl = HttpContext.GetGlobalResourceObject("MenuResources", "LDAPLocalLabel").ToString();
                    object[] expSel1 = new object[4];

                    expSel1[0] = server["ServerID"].ToString();
                    expSel1[1] = lbl;
                    expSel1[2] = url;
                    expSel1[3] = false;

                    expSels.Add(expSel1);
                }
                else
                {
                    if (server["Name"] != DBNull.Value)
                    {
                        lbl = server["Name"].ToString();
                    }

                    if (server["Url"] != DBNull.Value)
                    {
                        url = server["Url"].ToString();
                    }

                    object[] expSel2 = new object[4];

                    expSel2[0] = server["ServerID"].ToString();
                    expSel2[1] = lbl;
                    expSel2[2] = url;
                    expSel2[3] = true;

                    expSels.Add(expSel2);
                }
            }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));

        return (ret);
    }

    /// <summary>
    /// Saves a server only when both servername and ldap are non-empty; otherwise the call returns
    /// without doing anything. An unparseable serverid becomes 0.
    /// </summary>
    [WebMethod]
    public static void StoreServer(object values)
    {
        if (values != null)
        {
            Dictionary<string, object> serverValues = (Dictionary<string, object>)values;

            int serverid = 0;
            int.TryParse(serverValues["serverid"].ToString(), out serverid);
            string servername = serverValues["servername"].ToString();
            string ldap = serverValues["ldap"].ToString();

            if ((servername != "") && (ldap != ""))
            {
                WS_Access2 access = new WS_Access2();
                access.UpdateServer(serverid, servername, ldap);
            }
        }
    }

    /// <summary>
    /// Checks credentials against a directory path and returns true only if the bind succeeds and
    /// the account is found by SAMAccountName. Any empty or null argument returns false without
    /// contacting the directory, and any exception during bind or search also gives false.
    /// </summary>
    [WebMethod]
    public static bool TestServer(string domain, string username, string pwd)
    {
        bool ret = false;
        if ((domain != null) && (domain.Length > 0) && (username != null) && (username.Length > 0) && (pwd != null) && (pwd.Length > 0))
            try
            {
                // domain is used as the DirectoryEntry path, with secure authentication under the
                // supplied user.
                DirectoryEntry entry = new DirectoryEntry(domain, username, pwd, AuthenticationTypes.Secure);
                // Reading NativeObject forces the bind, so wrong credentials throw here and land
                // in the catch.
                object nativeObject = entry.NativeObject;

                DirectorySearcher search = new DirectorySearcher(entry);
                // The user name is escaped before going into the filter, so characters such as *
                // or ( are matched literally and do not change the filter.
                search.Filter = "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")";
                search.PropertiesToLoad.Add("cn");
                SearchResult result = search.FindOne();

                if (result != null)
                {
                    ret = true;
                }
            }
            catch
            {
                ret = false;
            }

        return (ret);
    }

    /// <summary>
    /// Escapes the characters that have meaning in an LDAP search filter as a backslash plus two
    /// hex digits: \ * ( ) and NUL. All other characters are copied unchanged. Each character is
    /// handled once, so an inserted backslash is never escaped again. For example, a*b(c) becomes
    /// a\2ab\28c\29.
    /// </summary>
    private static string EscapeLdapFilterValue(string value)
    {
        StringBuilder escaped = new StringBuilder();
        foreach (char c in value)
        {
            switch (c)
            {
                case '\\':
                    escaped.Append("\\5c");
                    break;
                case '*':
                    escaped.Append("\\2a");
                    break;
                case '(':
                    escaped.Append("\\28");
                    break;
                case ')':
                    escaped.Append("\\29");
                    break;
                case '\0':
                    escaped.Append("\\00");
                    break;
                default:
                    escaped.Append(c);
                    break;
            }
        }
        return (escaped.ToString());
    }

    [WebMethod]
    public static void DeleteServer(int serverid)
    {
        WS_Access2 access = new WS_Access2();
        access.DeleteServer(serverid);
    }

    [WebMethod]
    public static void ClearResourcesCache()
    {
        // Calls the resource provider factory's static ClearCache; there is no per-page state to
        // reset.
        SQLiteResourceProviderFactory.ClearCache();
    }

    /// <summary>
    /// Returns contacts as [ContactID as string, Name, Address, City, Phone, Fax, Mail, Web]. Each
    /// database null becomes "".
    /// </summary>
    [WebMethod]
    public static object[] GetContacts()
    {
        WS_Configuration config = new WS_Configuration();
        DataTable contacts = config.GetContactsList();

        ArrayList expSels = new ArrayList();
        if (contacts != null)
            for (int i = 0; i < contacts.Rows.Count; i++)
            {
                DataRow row = contacts.Rows[i];
                
                // default values
                string Name = "";
                string Address = "";
                string City = "";
                string Phone = "";
                string Fax = "";
                string Mail = "";
                string Web = "";

                if (row["Name"] != DBNull.Value)
                {
                    Name = row["Name"].ToString();
                }
                if(row["Address"] != DBNull.Value)
                {
                    Address = row["Address"].ToString();
                }
                if (row["City"] != DBNull.Value)
                {
                    City = row["City"].ToString();
                }
                if (row["Phone"] != DBNull.Value)
                {
                    Phone = row["Phone"].ToString();
                }
                if (row["Fax"] != DBNull.Value)
                {
                    Fax = row["Fax"].ToString();
                }
                if (row["Mail"] != DBNull.Value)
                {
                    Mail = row["Mail"].ToString();
                }
                if (row["Web"] != DBNull.Value)
                {
                    Web = row["Web"].ToString();
                }

                object[] expSelong = new object[8];

                expSelong[0] = row["ContactID"].ToString();
                expSelong[1] = Name;
                expSelong[2] = Address;
                expSelong[3] = City;
                expSelong[4] = Phone;
                expSelong[5] = Fax;
                expSelong[6] = Mail;
                expSelong[7] = Web;

                expSels.Add(expSelong);                
            }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));

        return (ret);
    }

    /// <summary>
    /// Passes every field unchanged. isprimary chooses which contact entry the service updates.
    /// </summary>
    [WebMethod]
    public static void UpdateContactsList(bool isprimary, string name, string address, string city, string phone, string fax, string mail, string web)
    {
        WS_Configuration config = new WS_Configuration();
        config.UpdateContactsList(isprimary, name, address, city, phone, fax, mail, web);
    }

    /// <summary>
    /// Returns ids "IDColorPalette0" to "IDColorPalette{max-1}". max 0 gives an empty array, and a
    /// negative max throws OverflowException when the array is created.
    /// </summary>
    public static string[] GenerateColorPalettesID(int max)
    {
        string[] arrayColorPalette = new string[max];

        for (int i = 0; i < max; i++)
        {
            arrayColorPalette[i] = "IDColorPalette" + i.ToString();
        }
        return ( arrayColorPalette );
    }

    /// <summary>
    /// Returns script text, not JSON: a getColorBox(color) function that draws a 20x14 rounded
    /// swatch, followed by "var arrayColorPalette = [...]" with one quoted colour per severity row.
    /// PreRender inserts this text into the header.
    /// </summary>
    [WebMethod]
    public static string GetSeverityPaletteJson()
    {
        WS_Configuration ws_Configuration1 = new WS_Configuration();
        DataTable dt = new DataTable();
        dt = ws_Configuration1.GetSeverityColors();

        string ret = string.Empty;

        string[] PaletteButtonID = new string[] { "UnselectedButton", "VeryLowButton", "LowButton", "MediumButton", "HighButton", "VeryHighButton" };
        string[] PaletteID = new string[] { "Unselected", "VeryLow", "Low", "Medium", "High", "VeryHigh" };

        // The function is built with CR/LF and tab characters so it reads as formatted JavaScript
        // in the page source.
        string getColorBox = "function getColorBox(color){\r\n"+
	            "\t\t    return '<div style=\"width:20px;height:14px;border-radius:3px;background-color:'+color+';\"></div>';\r\n" +
	    "\t    }";
        
        ret += getColorBox;
    
        ret += "var arrayColorPalette = [";
        if (dt != null)
        {
            string[] arrayColorPalette = GenerateColorPalettesID(dt.Rows.Count);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // Substring(1) drops the first character of each stored colour, so "#FF0000"
                // becomes 'FF0000'. Every SEVERITY_COLOR must therefore have at least one
                // character.
                ret += "'" + row["SEVERITY_COLOR"].ToString().Substring(1) + "'";

                // The comma is skipped after the last element. Two rows give "var
                // arrayColorPalette = ['A', 'B' ];", and a null table gives "var arrayColorPalette
                // = [ ];".
                if (i != (dt.Rows.Count-1) )
                {
                    ret += ", ";
                }

            }
        }
        ret += " ];";

        return ( ret );
    }

    /// <summary>
    /// Returns "var arrayWorkOnSiteColorPalette = [...]" holding only the first row's ParamValue,
    /// without its first character. A null table yields an empty array literal.
    /// </summary>
    [WebMethod]
    public static string GetWorkOnSiteJson()
    {
        WS_Configuration ws_Configuration = new WS_Configuration();
        DataTable dt = new DataTable();
        dt = ws_Configuration.GetWorkOnSiteColor();

        string ret = string.Empty;

        ret += "\r\n\r\n            var arrayWorkOnSiteColorPalette = [";
        if (dt != null)
        {
            DataRow row = dt.Rows[0];
            ret += "'" + row["ParamValue"].ToString().Substring(1) + "'";
        }
        ret += " ];";

        return ( ret );
    }

    /// <summary>
    /// Stores list[i] under the index i as text ("0", "1", ...), so the client must send the
    /// colours in palette order. The work-on-site colour is stored afterwards.
    /// </summary>
    [WebMethod]
    public static void SetSeverityPaletteColors(string[] list, string WorkOnSiteValue)
    {
        WS_Configuration ws = new WS_Configuration();

        for (int i = 0; i < list.Length; i++)
        {     
            ws.UpdateSeverityColors(list[i].ToString(), i.ToString());   
        }
        ws.UpdateWorkOnSiteColor(WorkOnSiteValue.ToString());
    }

    /// <summary>
    /// Reshapes the severity matrix into five rows labelled VeryLow, Low, Medium, High and
    /// VeryHigh. Each row has three values after the label. Row r (0 to 4) takes table rows 3r,
    /// 3r+1 and 3r+2; for example, "Medium" is r=2 and reads rows 6, 7 and 8. The table must hold
    /// at least 15 rows in that order. A null table gives an empty result.
    /// </summary>
    [WebMethod]
    public static object[] PopulatesSeverityMatrix()
    {
        WS_Configuration ws_Configuration1 = new WS_Configuration();
        DataTable dt = new DataTable();
        dt = ws_Configuration1.GetSeverityMatrixData();

        ArrayList expSels = new ArrayList();

        if (dt != null)
        {
            object[] expSel1 = new object[4];

            expSel1[0] = "VeryLow";
            expSel1[1] = dt.Rows[0]["MATRIXSEVERITY"].ToString();
            expSel1[2] = dt.Rows[1]["MATRIXSEVERITY"].ToString();
            expSel1[3] = dt.Rows[2]["MATRIXSEVERITY"].ToString();

            expSels.Add(expSel1);

            object[] expSel2 = new object[4];

            expSel2[0] = "Low";
            expSel2[1] = dt.Rows[3]["MATRIXSEVERITY"].ToString();
            expSel2[2] = dt.Rows[4]["MATRIXSEVERITY"].ToString();
            expSel2[3] = dt.Rows[5]["MATRIXSEVERITY"].ToString();

            expSels.Add(expSel2);

            object[] expSel3 = new object[4];

            expSel3[0] = "Medium";
            expSel3[1] = dt.Rows[6]["MATRIXSEVERITY"].ToString();
            expSel3[2] = dt.Rows[7]["MATRIXSEVERITY"].ToString();
            expSel3[3] = dt.Rows[8]["MATRIXSEVERITY"].ToString();

            expSels.Add(expSel3);

            object[] expSel4 = new object[4];

            expSel4[0] = "High";
            expSel4[1] = dt.Rows[9]["MATRIXSEVERITY"].ToString();
            expSel4[2] = dt.Rows[10]["MATRIXSEVERITY"].ToString();
            expSel4[3] = dt.Rows[11]["MATRIXSEVERITY"].ToString();

            expSels.Add(expSel4);

            object[] expSel5 = new object[4];

            expSel5[0] = "VeryHigh";
            expSel5[1] = dt.Rows[12]["MATRIXSEVERITY"].ToString();
            expSel5[2] = dt.Rows[13]["MATRIXSEVERITY"].ToString();
            expSel5[3] = dt.Rows[14]["MATRIXSEVERITY"].ToString();

            expSels.Add(expSel5);
        }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));

        return (ret);

    }

    /// <summary>
    /// Returns script text "var arrayColor = [[DESCR, colour], ...]" built from the first six
    /// severity rows. The colour keeps its leading character here, unlike in
    /// GetSeverityPaletteJson. The table must be non-null and hold at least six rows.
    /// </summary>
    [WebMethod]
    public static string ColorSeverityMatrix()
    {
        WS_Configuration ws_Configuration1 = new WS_Configuration();

        string ret = string.Empty;

        DataTable dt = new DataTable();
        dt = ws_Configuration1.GetSeverityColors();

        string writeScript = string.Empty;
        writeScript = "\r\n" +
        "                    var arrayColor = [\r\n" +
        "                        ['" + dt.Rows[0]["DESCR"].ToString() + "', '" + dt.Rows[0]["SEVERITY_COLOR"].ToString() + "'],\r\n" +
        "        \t\t        ['" + dt.Rows[1]["DESCR"].ToString() + "', '" + dt.Rows[1]["SEVERITY_COLOR"].ToString() + "'],\r\n" +
        "                        ['" + dt.Rows[2]["DESCR"].ToString() + "', '" + dt.Rows[2]["SEVERITY_COLOR"].ToString() + "'],\r\n" +
        "                        ['" + dt.Rows[3]["DESCR"].ToString() + "', '" + dt.Rows[3]["SEVERITY_COLOR"].ToString() + "'],\r\n" +
        "                        ['" + dt.Rows[4]["DESCR"].ToString() + "', '" + dt.Rows[4]["SEVERITY_COLOR"].ToString() + "'],\r\n" +
        "                        ['" + dt.Rows[5]["DESCR"].ToString() + "', '" + dt.Rows[5]["SEVERITY_COLOR"].ToString() + "']\r\n" +
        "                    ];\r\n" +
        "                ";

        ret += writeScript;

        return (ret);
    }

    /// <summary>
    /// Saves one matrix cell only if the new severity keeps the matrix ordered. The new value must
    /// be at least the cell above and the cell to the left, and at most the cell below and the cell
    /// to the right. MatrixValue is the client grid in the PopulatesSeverityMatrix shape: five rows
    /// of [label, v1, v2, v3]. ErrorSeverity is the 1-based row, and ObjectPriority is the column
    /// from 1 to 3.
    /// </summary>
    [WebMethod]
    public static bool ChangeMatrixData(string MatrixSeverity, string ObjectPriority, string ErrorSeverity, object[][] MatrixValue)
    {
        WS_Configuration ws = new WS_Configuration();

        bool ret = false;

        // The row index is converted to 0-based: ErrorSeverity "2" selects MatrixValue[1], the
        // "Low" row. Values outside 1 to 5 throw IndexOutOfRangeException.
        int intErrorSeverity = Convert.ToInt32(ErrorSeverity) - 1;
        int intObjectPriority = Convert.ToInt32(ObjectPriority);

        object[] row = MatrixValue[intErrorSeverity];

        int MatrixSeverityConvert = 0;

        // Severity names map to ranks 0 to 5. An unknown name leaves the rank at 0.
        switch (MatrixSeverity)
        {
            case "Unselected":
                MatrixSeverityConvert = 0;
                break;
            case "VeryLow":
                MatrixSeverityConvert = 1;
                break;
            case "Low":
                MatrixSeverityConvert = 2;
                break;
            case "Medium":
                MatrixSeverityConvert = 3;
                break;
            case "High":
                MatrixSeverityConvert = 4;
                break;
            case "VeryHigh":
                MatrixSeverityConvert = 5;
                break;
        }

        String Valuemini = string.Empty;
        String Valuemaxi = string.Empty;
        String ValueUP = string.Empty;
        String ValueDOWN = string.Empty;

        // A missing neighbour, at an edge, leaves its bound at the widest default: lower bounds 0,
        // upper bounds 6. A neighbour with an unknown name also keeps the default.
        int Limitemini = 0;
        int Limitemaxi = 6;
        int LimiteUP = 0;
        int LimiteDOWN = 6;

        if (row != null)
        {

            // Row 0 has no row above, so only rows 1 to 4 read the upper neighbour as a lower
            // bound.
            if (intErrorSeverity > 0)
            {
                ValueUP = (string)MatrixValue[intErrorSeverity - 1][intObjectPriority];
                switch (ValueUP)
                {
                    case "Unselected":
                        LimiteUP = 0;
                        break;
                    case "VeryLow":
                        LimiteUP = 1;
                        break;
                    case "Low":
                        LimiteUP = 2;
                        break;
                    case "Medium":
                        LimiteUP = 3;
                        break;
                    case "High":
                        LimiteUP = 4;
                        break;
                    case "VeryHigh":
                        LimiteUP = 5;
                        break;
                }
            }

            // Row 4 is the last, so only rows 0 to 3 read the lower neighbour as an upper bound.
            if (intErrorSeverity < 4)
            {
                ValueDOWN = (string)MatrixValue[intErrorSeverity + 1][intObjectPriority];
                switch (ValueDOWN)
                {
                    case "Unselected":
                        LimiteDOWN = 0;
                        break;
                    case "VeryLow":
                        LimiteDOWN = 1;
                        break;
                    case "Low":
                        LimiteDOWN = 2;
                        break;
                    case "Medium":
                        LimiteDOWN = 3;
                        break;
                    case "High":
                        LimiteDOWN = 4;
                        break;
                    case "VeryHigh":
                        LimiteDOWN = 5;
                        break;
                }
            }

            // Column 0 holds the row label, so only columns 2 and 3 have a left neighbour.
            if (intObjectPriority > 1)
            {
                Valuemini = (string)row[intObjectPriority - 1];
                switch (Valuemini)
                {
                    case "Unselected":
                        Limitemini = 0;
                        break;
                    case "VeryLow":
                        Limitemini = 1;
                        break;
                    case "Low":
                        Limitemini = 2;
                        break;
                    case "Medium":
                        Limitemini = 3;
                        break;
                    case "High":
                        Limitemini = 4;
                        break;
                    case "VeryHigh":
                        Limitemini = 5;
                        break;
                }
            }

            // Columns 1 and 2 have a right neighbour; column 3 is the last.
            if (intObjectPriority < 3)
            {
                Valuemaxi = (string)row[intObjectPriority + 1];
                switch (Valuemaxi)
                {
                    case "Unselected":
                        Limitemaxi = 0;
                        break;
                    case "VeryLow":
                        Limitemaxi = 1;
                        break;
                    case "Low":
                        Limitemaxi = 2;
                        break;
                    case "Medium":
                        Limitemaxi = 3;
                        break;
                    case "High":
                        Limitemaxi = 4;
                        break;
                    case "VeryHigh":
                        Limitemaxi = 5;
                        break;
                }
            }

            // Example: up "Low" (2), down "High" (4), left "Low" (2), right "Medium" (3). "Medium"
            // (3) passes all four checks and is saved, while "High" (4) exceeds the right bound
            // and nothing is stored. The service receives the rank plus the original 1-based
            // strings.
            if (MatrixSeverityConvert >= Limitemini && MatrixSeverityConvert <= LimiteDOWN && 
                MatrixSeverityConvert >= LimiteUP   && MatrixSeverityConvert <= Limitemaxi)
            {
                ret = ws.ChangeSeverityMatrixData(MatrixSeverityConvert.ToString(), ObjectPriority.ToString(), ErrorSeverity.ToString());
            }
        }
        // false means either the value broke the ordering or the service reported failure; the
        // client cannot tell which.
        return (ret);
    }

    /// <summary>
    /// Returns script text "var arrayStoreType = [[ID, TYPE, TYPEDESCR, SEVERITYLEVEL], ...];".
    /// Only TYPEDESCR goes through JavaScriptStringEncode. A null table returns "", with no
    /// variable declared at all.
    /// </summary>
    [WebMethod]
    public static string GetControllerErrorTypesTable()
    {
        WS_Configuration ws_Configuration = new WS_Configuration();

        DataTable dt = new DataTable();
        dt = ws_Configuration.GetControllerErrorTypesTableConfiguration();

        StringBuilder ret = new StringBuilder();

        if (dt != null)
        {
            ret.Append("var arrayStoreType = [");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ret.Append("['" + dt.Rows[i]["ID"].ToString() + "', '" + dt.Rows[i]["TYPE"].ToString() + "', '" + HttpUtility.JavaScriptStringEncode(dt.Rows[i]["TYPEDESCR"].ToString()) + "', '" + dt.Rows[i]["SEVERITYLEVEL"].ToString() + "']");

                if (i != (dt.Rows.Count - 1))
                {
                    ret.Append(",");
                }
            }

            ret.Append("];");
        }

        return (ret.ToString());
    }

    /// <summary>
    /// The ToString() calls on string arguments return the same string. A null argument throws
    /// NullReferenceException before the service is called.
    /// </summary>
    [WebMethod]
    public static void SetSeverityType(string system, string ID, string severity, string description, string type)
    {
        WS_Configuration ws = new WS_Configuration();
        ws.UpdateDeviceAlarmTypesTableConfiguration(system, ID.ToString(), severity.ToString(), description.ToString(), type.ToString());
    }

    [WebMethod]
    public static void AddSeverityType(string system, string Description, string severity, string type)
    {
        WS_Configuration ws = new WS_Configuration();
        ws.AddDeviceAlarmTypesTableConfiguration(system, Description.ToString(), severity.ToString(), type.ToString());
    }

    /// <summary>
    /// Returns the service's delete result.
    /// </summary>
    [WebMethod]
    public static bool DelSeverityType(string system, string ID)
    {
        bool ret = false;

        WS_Configuration ws = new WS_Configuration();

        if( ws.DeleteDeviceAlarmTypesTableConfiguration(system, ID) )
        {
            ret = true;
        }

        return ( ret );
    }

    /// <summary>
    /// Returns alarm types as [ID, TYPE, description, SEVERITYLEVEL, EDITABLE], all as text. The
    /// stored descriptions "System" and "Manual" are replaced by localized labels, the first from
    /// MenuResources and the second from SystemSettings resources. The false argument is passed
    /// through unchanged.
    /// </summary>
    [WebMethod]
    public static object[] RefreshSeverityTypeTable(string system)
    {
        WS_Configuration ws = new WS_Configuration();

        DataTable dt = new DataTable();

        dt = ws.GetErrorTypeSystemSettings(system, false);

        ArrayList expSels = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string typeDescr = dt.Rows[i]["TYPEDESCR"].ToString();
                if (dt.Rows[i]["TYPEDESCR"].ToString() == "System")
                {
                    typeDescr = HttpContext.GetGlobalResourceObject("MenuResources", "System").ToString();
                }
                else if (dt.Rows[i]["TYPEDESCR"].ToString() == "Manual")
                {
                    typeDescr = HttpContext.GetGlobalResourceObject("SystemSettings", "Manual").ToString();
                }
                object[] expSel = new object[5];
                expSel[0] = dt.Rows[i]["ID"].ToString();
                expSel[1] = dt.Rows[i]["TYPE"].ToString();
                expSel[2] = typeDescr;
                expSel[3] = dt.Rows[i]["SEVERITYLEVEL"].ToString();
                expSel[4] = dt.Rows[i]["EDITABLE"].ToString();

                expSels.Add(expSel);

            }
        }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));
        return (ret);
    }
    
    /// <summary>
    /// Returns generic alarm rows as [CONTROLLERTYPE, ALARMID, ID, ControllerCode, Description,
    /// Severity], all as text.
    /// </summary>
    [WebMethod]
    public static object[] RefreshConfigurationTable(string id)
    {
        WS_Configuration ws = new WS_Configuration();

        DataTable dt = new DataTable();

        dt = ws.GetGenericAlarms(id);

        ArrayList expSels = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                object[] expSel = new object[6];
                expSel[0] = row["CONTROLLERTYPE"].ToString();
                expSel[1] = row["ALARMID"].ToString();
                expSel[2] = row["ID"].ToString();
                expSel[3] = row["ControllerCode"].ToString();
                expSel[4] = row["Description"].ToString();
                expSel[5] = row["Severity"].ToString();

                expSels.Add(expSel);
            }
        }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));
        return (ret);
    }

    /// <summary>
    /// Returns alarm rows for one system as [TYPE, ALARMID, Code, Description, Severity,
    /// ObjectTypeID, Hysteresis].
    /// </summary>
    [WebMethod]
    public static object[] RefreshConfigTable(string id, string system)
    {
        WS_Configuration ws = new WS_Configuration();

        DataTable dt = new DataTable();

        dt = ws.GetGenericAlarmsBySystem(id, system);

        ArrayList expSels = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                object[] expSel = new object[7];
                expSel[0] = row["TYPE"].ToString();
                expSel[1] = row["ALARMID"].ToString();
                expSel[2] = row["Code"].ToString();
                expSel[3] = row["Description"].ToString();
                expSel[4] = row["Severity"].ToString();
                // ObjectTypeID is optional in the result set. When the column is absent the cell
                // is null, not "".
                expSel[5] = row.Table.Columns.Contains("ObjectTypeID") ? row["ObjectTypeID"].ToString() : null;
                // Hysteresis becomes an int when its text parses, otherwise null. "15" gives 15,
                // while a database null, whose text is "", gives null.
                expSel[6] = int.TryParse(row["Hysteresis"].ToString(), out int hysteresis) ? (int?)hysteresis : null;

                expSels.Add(expSel);
            }
        }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));
        return (ret);
    }

    /// <summary>
    /// Passes all values unchanged, including a null hysteresis, to create a manually configured
    /// alarm.
    /// </summary>
    [WebMethod]
    public static void InsertManualAlarmOnSystemSettings(string system, string severity, string AlarmTypeID, string description, string TypeID, string ExternalAlarmCode, string ObjectTypeId, int? hysteresis)
    {
        WS_Configuration ws = new WS_Configuration();

        ws.InsertNewConfigurationAlarm(system, severity, AlarmTypeID, description, TypeID, ExternalAlarmCode, ObjectTypeId, hysteresis);

    }

    /// <summary>
    /// Returns the first column of the first row, which must be Int32, or -1 when the table is null
    /// or empty. PreRender places this value in the systemNodeId script variable.
    /// </summary>
    [WebMethod]
    public static int GetSystemAlarmTypeID()
    {
        WS_Configuration ws = new WS_Configuration();

        DataTable dt = new DataTable();

        dt = ws.GetSystemAlarmTypeID();

        int ret = -1;

        if (dt != null && dt.Rows.Count > 0)
        {
            DataRow row = dt.Rows[0];
            ret = (int)row[0];
        }


        return (ret);
    }

    /// <summary>
    /// Returns the service's delete result for the alarm with this ID.
    /// </summary>
    [WebMethod]
    public static bool DeleteAlarmOnSystemSettings(string ID, string system)
    {
        bool ret = false;

        WS_Configuration ws = new WS_Configuration();

        if (ws.DeleteAlarmsOnSystemSettings(ID.ToString(), system))
        {
            ret = true;
        }

        return ( ret );
    }
   
    /// <summary>
    /// Every string except ObjectTypeId goes through ToString(), so those must be non-null.
    /// ObjectTypeId and hysteresis may be null.
    /// </summary>
    [WebMethod]
    public static void UpdateConfigurationAlarmOnSystemSettings(string system, string ID, string severity, string Alarmtype, string description, string externalalarmcode, string ObjectTypeId, int? hysteresis)
    {
        WS_Configuration ws = new WS_Configuration();

        ws.UpdateConfigurationAlarms(system, ID.ToString(), severity.ToString(), Alarmtype.ToString(), description.ToString(), externalalarmcode.ToString(), ObjectTypeId, hysteresis);
    }

    /// <summary>
    /// Returns device types as [TypeID, Name] for the given system's combo box.
    /// </summary>
    [WebMethod]
    public static object[] RefreshConfigurationTypeCombo(string system)
    {
        WS_Configuration ws_Configuration = new WS_Configuration();

        DataTable dt = new DataTable();

        StringBuilder ret = new StringBuilder();

        dt = ws_Configuration.GetDevicesTypeList(system);

        ArrayList expSels = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                object[] expSel = new object[2];
                expSel[0] = dt.Rows[i]["TypeID"].ToString();
                expSel[1] = dt.Rows[i]["Name"].ToString();

                expSels.Add(expSel);
            }
        }

        object[] ret1 = (object[][])expSels.ToArray(typeof(object[]));
        return (ret1);
    }

    /// <summary>
    /// Returns alarm-type combo entries as [ID, label]. The first entry is always ["NULL",
    /// "Unassigned"], even when the table is null. A "System" description is replaced with its
    /// MenuResources label.
    /// </summary>
    [WebMethod]
    public static object[] RefreshAlarmTypeCombo(string system)
    {
        WS_Configuration ws_Configuration = new WS_Configuration();

        DataTable dt = new DataTable();

        StringBuilder ret = new StringBuilder();

        dt = ws_Configuration.GetErrorTypeSystemSettings(system, true);

        ArrayList expSels = new ArrayList();

        object[] expSel0 = new object[2];
        expSel0[0] = "NULL";
        expSel0[1] = "Unassigned";

        expSels.Add(expSel0);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                object[] expSel = new object[2];
                expSel[0] = dt.Rows[i]["ID"].ToString();
                expSel[1] = (dt.Rows[i]["TYPEDESCR"].ToString() == "System") ? (string)HttpContext.GetGlobalResourceObject("MenuResources", "System") : dt.Rows[i]["TYPEDESCR"].ToString();

                expSels.Add(expSel);
            }
        }

        object[] ret1 = (object[][])expSels.ToArray(typeof(object[]));
        return (ret1);
    }

    /// <summary>
    /// Returns [OperationModeID, OperationMode, Severity] as text for each status of the given
    /// system and id.
    /// </summary>
    [WebMethod]
    public static object[] RefreshControllerStatus(string system, string id)
    {
        WS_Configuration ws_Configuration = new WS_Configuration();

        DataTable statuses = ws_Configuration.GetDeviceStatusSeverity(system,id);

        ArrayList expSels = new ArrayList();
        if (statuses != null)
            for (int i = 0; i < statuses.Rows.Count; i++)
            {
                DataRow status = statuses.Rows[i];
                object[] expSel = new object[3];
                expSel[0] = status["OperationModeID"].ToString();
                expSel[1] = status["OperationMode"].ToString();
                expSel[2] = status["Severity"].ToString();

                expSels.Add(expSel);
            }

        object[] ret = (object[][])expSels.ToArray(typeof(object[]));
        return (ret);
    }

    /// <summary>
    /// Passes the four values as text to the status severity update.
    /// </summary>
    [WebMethod]
    public static void UpdateSeverityOnStatusSettings(string system, string statusID, string operationmodeID, string severity)
    {
        WS_Configuration ws = new WS_Configuration();

        ws.UpdateSeverityOnStatusSettings(system.ToString(), statusID.ToString(), operationmodeID.ToString(), severity.ToString());
    }

    /// <summary>
    /// Builds the first navigation tree as three folders: users and roles, areas and privileges,
    /// and function levels. Labels come from the SystemSettings resources. This is an instance
    /// method because it reads the page's Session to check edit rights.
    /// </summary>
    public string JsonTreeNodeDefinition()
    {
        /* generate jusers&groups's children  */
        JObject jsonUsers = new JObject();
        jsonUsers.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Users / Groups").ToString());
        jsonUsers.Add("id", "usersandgroups");
        jsonUsers.Add("iconCls", "icon-groups");
        jsonUsers.Add("leaf", true);

        /* generate roles's children  */
        JObject jsonRoles = new JObject();
        jsonRoles.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Roles").ToString());
        jsonRoles.Add("id", "roles");
        jsonRoles.Add("iconCls", "icon-roles");
        jsonRoles.Add("leaf", true);

        /* generate auth server's children  */
        JObject jsonAuthServers = new JObject();
        jsonAuthServers.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "AuthServers").ToString());
        jsonAuthServers.Add("id", "servers");
        jsonAuthServers.Add("iconCls", "icon-ldapserver");
        jsonAuthServers.Add("leaf", true);

        JArray jUsersAndRole = new JArray();
        // Rights are read from the session for each check. Without USER_GROUPS edit rights the
        // Users/Groups node is left out, and without AUTHENTICATION_SERVERS the servers node is
        // left out. The roles node is always present.
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("USER_GROUPS"))
        {
            jUsersAndRole.Add(jsonUsers);
        }
        jUsersAndRole.Add(jsonRoles);
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("AUTHENTICATION_SERVERS"))
        {
            jUsersAndRole.Add(jsonAuthServers);
        }

        /* generate users&roles's children  */
        JObject jUsersandRoles = new JObject();
        jUsersandRoles.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "UsersAndRoles").ToString());
        // Folder nodes have no id, so only the leaf ids such as "roles" or "areas" identify a
        // selection.
        jUsersandRoles.Add("leaf", false);
        jUsersandRoles.Add("children", jUsersAndRole);

        /* generate system area's children  */
        JObject jsonAreas = new JObject();
        jsonAreas.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "SystemAreas").ToString());
        jsonAreas.Add("id", "areas");
        jsonAreas.Add("iconCls", "icon-areas");
        jsonAreas.Add("leaf", true);

        /* generate privileges's children  */
        JObject jsonSettings = new JObject();
        jsonSettings.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "UserPrivileges").ToString());
        jsonSettings.Add("id", "settings");
        jsonSettings.Add("iconCls", "icon-privileges");
        jsonSettings.Add("leaf", true);

        JArray jAreaAndRight = new JArray();
        jAreaAndRight.Add(jsonAreas);
        jAreaAndRight.Add(jsonSettings);

        /* generate users/privileges's children  */
        JObject jAreasandPrivileges = new JObject();
        jAreasandPrivileges.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "AreasAndPrivileges").ToString());
        jAreasandPrivileges.Add("leaf", false);
        jAreasandPrivileges.Add("children", jAreaAndRight);

        /* generate functionlevels's children  */
        JObject jsonLevels = new JObject();
        jsonLevels.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Levels").ToString());
        jsonLevels.Add("id", "functionlevels");
        jsonLevels.Add("iconCls", "icon-servicelevels");
        jsonLevels.Add("leaf", true);

        /* generate functions's children  */
        JObject jsonFuncions = new JObject();
        jsonFuncions.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Functions").ToString());
        jsonFuncions.Add("id", "functions");
        jsonFuncions.Add("iconCls", "icon-functions");
        jsonFuncions.Add("leaf", true);

        JArray jFunctionLevelAndFunction = new JArray();
        jFunctionLevelAndFunction.Add(jsonLevels);
        jFunctionLevelAndFunction.Add(jsonFuncions);
        /* generate users/privileges's children  */
        JObject jFunctionLevel = new JObject();
        jFunctionLevel.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "FunctionLevels").ToString());
        jFunctionLevel.Add("leaf", false);
        jFunctionLevel.Add("children", jFunctionLevelAndFunction);

        /* generate the array with the differents folders */
        JArray folderNode = new JArray();
        folderNode.Add(jUsersandRoles);
        folderNode.Add(jAreasandPrivileges);
        folderNode.Add(jFunctionLevel);

        return (JsonConvert.SerializeObject(folderNode).ToString());
    }

    /// <summary>
    /// Builds the alarm tree as a flat list of four leaves, each added only when the session user
    /// can edit its matching function: SEVERITY, ALARM_CLASSIFICATION, ALARM_LIBRARY or
    /// STATUS_CLASSIFICATION. A user with none of these gets "[]".
    /// </summary>
    public string AlarmJsonTreeNodeDefinition()
    {
        /* Can I modify alarm types? */
        /* we need to populate the client grids*/
        /** declare the buttons used to edit configurations **/
        JObject severityjson = new JObject();
        severityjson.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Severity").ToString());
        severityjson.Add("id", "severity");
        severityjson.Add("iconCls", "icon-severity");
        severityjson.Add("leaf", true);

        JObject editalarmtypesjson = new JObject();
        editalarmtypesjson.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "AlarmTypes").ToString());
        editalarmtypesjson.Add("id", "type");
        editalarmtypesjson.Add("iconCls", "icon-alarmtype");
        editalarmtypesjson.Add("leaf", true);

        JObject editalarmconfigurationsjson = new JObject();
        editalarmconfigurationsjson.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "AlarmSettings").ToString());
        editalarmconfigurationsjson.Add("id", "configuration");
        editalarmconfigurationsjson.Add("iconCls", "icon-alarmconfiguration");
        editalarmconfigurationsjson.Add("leaf", true);

        JObject statusjson = new JObject();
        statusjson.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "StatusSettings").ToString());
        statusjson.Add("id", "status");
        statusjson.Add("iconCls", "icon-statusconfiguration");
        statusjson.Add("leaf", true);

        JArray jAlarmTypeConfigAndStatus = new JArray();
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("SEVERITY"))
        {
            jAlarmTypeConfigAndStatus.Add(severityjson);
        }
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("ALARM_CLASSIFICATION"))
        {
            jAlarmTypeConfigAndStatus.Add(editalarmtypesjson);
        }
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("ALARM_LIBRARY"))
        {
            jAlarmTypeConfigAndStatus.Add(editalarmconfigurationsjson);
        }
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("STATUS_CLASSIFICATION"))
        {
            jAlarmTypeConfigAndStatus.Add(statusjson);
        }

        return (JsonConvert.SerializeObject(jAlarmTypeConfigAndStatus).ToString());
    }

    /// <summary>
    /// Builds the general tree with two ungated leaves, cache and contacts, in that order.
    /// </summary>
    public string GeneralJsonTreeNodeDefinition()
    {
        JObject jsoncache = new JObject();
        jsoncache.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Cache").ToString());
        jsoncache.Add("id", "cache");
        jsoncache.Add("iconCls", "icon-cache");
        jsoncache.Add("leaf", true);

        JObject jsonContact = new JObject();
        jsonContact.Add("text", HttpContext.GetGlobalResourceObject("SystemSettings", "Contacts").ToString());
        jsonContact.Add("id", "contacts");
        jsonContact.Add("iconCls", "silk-telephone-edit");
        jsonContact.Add("leaf", true);

        /* generate the array with the differents folders */
        JArray folderNode = new JArray();
        folderNode.Add(jsoncache);
        folderNode.Add(jsonContact);
       
        return (JsonConvert.SerializeObject(folderNode).ToString());
    }

    /// <summary>
    /// Returns the groups and then the users holding a role in the area, all as seven-column rows.
    /// Column 0 is 2 for a group and 1 for a user. Column 4 is the slash-separated group path from
    /// GetListNames, or "" when the group is not among the logged-in user's visible groups.
    /// </summary>
    [WebMethod(Description = "")]
    public static object[][] GetUsersGroupsWithRoleForArea(int areaid)
    {
        WS_Access2 access = new WS_Access2();
        ArrayList expSels = new ArrayList();

        DataTable groups = access.GetGroupsWithRoleForArea(areaid);
        Dictionary<int, string> nomi = GetListNames();

        if (groups != null)
            for (int i = 0; i < groups.Rows.Count; i++)
            {
                DataRow user = groups.Rows[i];

                object[] expSel = new object[7];

                expSel[0] = 2;

                int currentUserId = int.Parse(user["GroupID"].ToString());

                expSel[1] = currentUserId;
                expSel[2] = NullToBlank(user["Name"]);
                expSel[3] = NullToBlank(user["RoleDescription"]);
                string psuedoNome = string.Empty;
                if (nomi.ContainsKey(currentUserId))
                    psuedoNome = nomi[currentUserId];
                expSel[4] = psuedoNome;
                int inherited = (int)user["Inherited"];
                expSel[5] = inherited;
                // Group rows always carry 1 in the last column, while user rows use the
                // UserID-above-1 rule.
                expSel[6] = 1;

                expSels.Add(expSel);
            }

        DataTable users = access.GetUsersWithRoleForArea(areaid);


        if (users != null)
            for (int i = 0; i < users.Rows.Count; i++)
            {
                DataRow user = users.Rows[i];

                object[] expSel = new object[7];

                expSel[0] = 1;

                int currentUserId = int.Parse(user["UserID"].ToString());

                expSel[1] = currentUserId;
                // The display name adds whichever of first and last name is present. "user1" with
                // "First" and "Last" gives "user1 (First-Last)", only "Last" gives "user1 (Last)",
                // and only "First" gives "user1 (First)". DBNull.ToString() is "", so database
                // nulls count as empty.
                string Fullname = NullToBlank(user["Username"]);

                if (!String.IsNullOrEmpty(user["Firstname"].ToString()))
                {
                    Fullname += " (" + user["Firstname"].ToString();

                    if (!String.IsNullOrEmpty(user["Lastname"].ToString()))
                    {
                        Fullname += "-" + user["Lastname"].ToString() + ")";
                    }
                    else
                    {
                        Fullname += ")";
                    }
                }
                else if (!String.IsNullOrEmpty(user["Lastname"].ToString()))
                {
                    Fullname += " (" + user["Lastname"].ToString() + ")";
                }

                expSel[2] = Fullname;

                expSel[3] = NullToBlank(user["RoleDescription"]);

                // A user without a group maps to id 0. That id is looked up like any other and
                // usually gives an empty path.
                int currentGroupId = int.Parse(String.IsNullOrEmpty(user["GroupID"].ToString()) ? "0" : user["GroupID"].ToString());
                string psuedoNome = string.Empty;
                if (nomi.ContainsKey(currentGroupId))
                    psuedoNome = nomi[currentGroupId];
                expSel[4] = psuedoNome;
                int inherited = (int)user["Inherited"];
                expSel[5] = inherited;
                expSel[6] = (currentUserId > 1 ? 1 : 0);

                expSels.Add(expSel);
            }


        return (object[][])(expSels.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Builds the tree of all groups visible to the logged-in user. Here "editable" marks the
    /// groups returned by GetFreeGroupsForAddToArea for the area, not the user's own groups. The
    /// root is always 0.
    /// </summary>
    [WebMethod(Description = "")]
    public static string GetFreeGroupsForAddToArea(int areaid)
    {
        WS_Access2 access = new WS_Access2();
        Hashtable editableGroups = new Hashtable();

        foreach (DataRow group in access.GetFreeGroupsForAddToArea(areaid).Rows)
        {
            // The key is unboxed as Int32, and a duplicate GroupID from the service throws
            // ArgumentException.
            editableGroups.Add((int)group["GroupID"], group["GroupID"]);
        }
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        DataTable groups = access.GetURGroupsVisibleForUserWalk(loggedUser._iUserID); // get groups which are visible for the loedd user

        JArray jRootTreeNode = new JArray();

        JObject jTreeNodeRoot = new JObject();
        int parentgroupId = 0;
        jTreeNodeRoot.Add("id", parentgroupId.ToString());
        string systemUsersDescr = HttpContext.GetGlobalResourceObject("MenuResources", "SystemUsers").ToString();
        jTreeNodeRoot.Add("text", systemUsersDescr);
        jTreeNodeRoot.Add("leaf", false);
        jTreeNodeRoot.Add("expanded", true);
        jTreeNodeRoot.Add("readOnly", true);
        jTreeNodeRoot.Add("iconCls", "folder");
        jTreeNodeRoot.Add("editable", 0);
        JArray jChildTreeNode = GetChildGroups(parentgroupId, groups, editableGroups);
        jTreeNodeRoot.Add("children", jChildTreeNode);

        jRootTreeNode.Add(jTreeNodeRoot);

        return (JsonConvert.SerializeObject(jRootTreeNode).ToString());
    }

    [WebMethod(Description = "")]
    public static void AddGroupRoleToArea(int groupid, int areaid, int roleid)
    {
        WS_Access2 access = new WS_Access2();
        access.AddUGRoleToArea(groupid, areaid, roleid);
    }

    /// <summary>
    /// Maps each group visible to the logged-in user to its full path, joined with "/" from the top
    /// ancestor down. For groups 1 "A" (no parent), 2 "B" (parent 1) and 3 "C" (parent 2), id 3
    /// maps to "A/B/C" and id 1 to "A".
    /// </summary>
    private static Dictionary<int, string> GetListNames()
    {
        Dictionary<int, string> retTable = new Dictionary<int, string>();
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        WS_Access2 ws = new WS_Access2();
        DataTable groups = ws.GetURGroupsVisibleForUserWalk(loggedUser._iUserID);
        Dictionary<int, string> units = new Dictionary<int, string>();
        Dictionary<int, Nullable<int>> parents = new Dictionary<int, Nullable<int>>();
        if (groups != null)
        {
            for (int i = 0; i < groups.Rows.Count; i++)
            {
                DataRow group = groups.Rows[i];
                int currentGroupId = int.Parse(group["GroupID"].ToString());
                string currentDesc = NullToBlank(group["Name"]);
                Nullable<int> currentParent = null;
                if (group["ParentGroupID"] != DBNull.Value)
                {
                    currentParent = int.Parse(group["ParentGroupID"].ToString());
                }
                // When a GroupID appears in more than one row, the first row's name and parent are
                // kept.
                if (!units.ContainsKey(currentGroupId))
                {
                    units.Add(currentGroupId, currentDesc);
                }
                if (!parents.ContainsKey(currentGroupId))
                {
                    parents.Add(currentGroupId, currentParent);
                }
            }
        }
        foreach (KeyValuePair<int, string> group in units)
        {
            int currentId = group.Key;
            string currentDesc = group.Value;
            if (parents.ContainsKey(currentId) && parents.ContainsKey(currentId))
            {
                Nullable<int> currentParent = parents[currentId];
                if (currentParent.HasValue)
                {
                    // The list is filled from the group upward: the group's own name first, then
                    // each ancestor found among the visible groups.
                    List<string> queue = new List<string>();
                    queue.Add(currentDesc);
                    while (currentParent.HasValue)
                    {
                        int currentParentId = currentParent.Value;
                        // The walk stops at the first parent that is null or not among the visible
                        // groups, such as parent 0. The path then starts at the highest visible
                        // ancestor.
                        if (units.ContainsKey(currentParentId))
                        {
                            string currentParentDesc = units[currentParentId];
                            queue.Add(currentParentDesc);
                            if (parents.ContainsKey(currentParentId))
                            {
                                currentParent = parents[currentParentId];
                            }
                            else
                            {
                                currentParent = null;
                            }
                        }
                        else
                        {
                            currentParent = null;
                        }
                    }
                    if (queue.Count > 1)
                    {
                        // The list is read backwards, so the top ancestor comes first:
                        // ["C","B","A"] becomes "A/B/C". A group without a visible parent keeps
                        // its own name.
                        for (int i = queue.Count - 1; i >= 0; i--)
                        {
                            string currentItemName = queue[i];
                            if (i == queue.Count - 1)
                            {
                                currentDesc = currentItemName;
                            }
                            else
                            {
                                currentDesc = currentDesc + "/" + currentItemName;
                            }
                        }
                    }
                }
            }
            retTable.Add(group.Key, currentDesc);
        }
        return (retTable);
    }

    /// <summary>
    /// Returns at most one row for the logged-in user, from the status service. Entry 0 is "gen-1",
    /// followed by fifteen pairs: each n... total column followed by its ...Attivi or ...Attive
    /// column, 31 entries in all. No rows gives an empty array.
    /// </summary>
    [WebMethod]
    public static object[][] GetCountDevices()
    {
        WebDesktopApp.WS_Status.WS_Status2 status = new WebDesktopApp.WS_Status.WS_Status2();
        User loggedUser = (User)HttpContext.Current.Session["currentUser"];
        DataTable dt = status.SOSRCountDevices(loggedUser._iUserID);

        ArrayList l_oArrayList = new ArrayList();

        if (dt != null && dt.Rows.Count > 0)
        {
            // The size 31 and the order of the pairs must match what the client grid expects.
            object[] arrayValori = new object[31];
            DataRow row = dt.Rows[0];

            arrayValori[0] = "gen-1";
            arrayValori[1] = row["nControllers"];
            arrayValori[2] = row["nControllersAttivi"];
            arrayValori[3] = row["nRoadsideUnits"];
            arrayValori[4] = row["nRoadsideUnitsAttivi"];
            arrayValori[5] = row["nDetectors"];
            arrayValori[6] = row["nDetectorsAttivi"];
            arrayValori[7] = row["nDetectionUnits"];
            arrayValori[8] = row["nDetectionUnitsAttivi"];
            arrayValori[9] = row["nCameras"];
            arrayValori[10] = row["nCamerasAttive"];
            arrayValori[11] = row["nVbidUnits"];
            arrayValori[12] = row["nVbidUnitsAttivi"];
            arrayValori[13] = row["nVariableMessageSigns"];
            arrayValori[14] = row["nVariableMessageSignsAttivi"];
            arrayValori[15] = row["nLprUnits"];
            arrayValori[16] = row["nLprUnitsAttivi"];
            arrayValori[17] = row["nParkingHouses"];
            arrayValori[18] = row["nParkingHousesAttivi"];
            arrayValori[19] = row["nParkingSigns"];
            arrayValori[20] = row["nParkingSignsAttivi"];
            arrayValori[21] = row["nEnvironmentSensors"];
            arrayValori[22] = row["nEnvironmentSensorsAttivi"];
            arrayValori[23] = row["nAdapters"];
            arrayValori[24] = row["nAdaptersAttivi"];
            arrayValori[25] = row["nSignalGroups"];
            arrayValori[26] = row["nSignalGroupsAttivi"];
            arrayValori[27] = row["nVehicles"];
            arrayValori[28] = row["nVehiclesAttivi"];
            arrayValori[29] = row["nTunnels"];
            arrayValori[30] = row["nTunnelsAttivi"];

            l_oArrayList.Add(arrayValori);
        }

        object[][] ret = (object[][])l_oArrayList.ToArray(typeof(object[]));

        return (ret);
    }
}

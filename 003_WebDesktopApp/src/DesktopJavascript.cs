/*
 * Builds the JavaScript that sets up the client-side MyDesktop object for the user in the given
 * session. GetUserLayout resets a shared StringBuilder and fills it in a fixed order: the module
 * instances and the getModules list, then the start-menu configuration, then an Ext.apply block
 * that adds the showLogout, showSettings and showHelp handlers. Which modules and menu entries
 * appear depends on the rights read from the session through OmniaUserRights and on the rows
 * returned by DesktopManager.GetActiveModules. Localized labels come from global resources and go
 * through Util.ToJSString before they are placed inside single-quoted literals.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;

public class DesktopJavascript
{

    /// <summary>
    /// Used only for its CurrentUser, which supplies the name shown as the start-menu title.
    /// </summary>
    private DesktopManager _desktop;
    /// <summary>
    /// Output buffer shared by every Append method. It is null until GetUserLayout creates it, so
    /// the Append methods must not run before that call.
    /// </summary>
    StringBuilder _sb;
    private HttpSessionState _session;

    /// <summary>
    /// The session is kept for the rights lookups, and it is also handed to a DesktopManager that
    /// reads the current user.
    /// </summary>
    public DesktopJavascript(HttpSessionState session)
    {
        _desktop = new DesktopManager(session);
        _session = session; 
    }

    /// <summary>
    /// Returns the whole script as one string. Each call starts a new buffer, so calling it again
    /// does not add to the previous output.
    /// </summary>
    public string GetUserLayout(string clientIpAddr)
    {
        // 4000 is only the starting capacity. The builder grows as needed when the script is
        // longer.
        _sb = new StringBuilder(4000);
        // Module instances are emitted first, so MyDesktop.modulesInstances exists by the time
        // getStartConfig's launcher references are evaluated on the client.
        AppendModules(clientIpAddr);
        AppendStartConfig();
        // Emitted last. The handlers it defines are the this.showHelp, this.showSettings and
        // this.showLogout that the start config refers to with scope:this.
        AppendOvverideCode(); 

        return _sb.ToString();
    }

    /// <summary>
    /// Emits MyDesktop.getStartConfig as one JavaScript object literal spread over several appends.
    /// The first fragment leaves the toolItems array open, each optional fragment begins with a
    /// comma, and the logout fragment closes the array, the object and the function.
    /// </summary>
    private void AppendStartConfig()
    {
        string fullName = string.Empty;
        WebDesktopApp.WS_Access.User user = _desktop.CurrentUser;
        // With no user in the session, the fixed text "Unknown user" is used as both the display
        // name and the menu title.
        if (user != null)
            fullName = string.Format("{0} {1}", user._strFirstName, user._strLastName);
        else
            fullName ="Unknown user";

        string settingsLbl = (string)HttpContext.GetGlobalResourceObject("MenuResources", "Settings");
        string js;
        string helpLbl = (string)HttpContext.GetGlobalResourceObject("MenuResources", "HelpLabel");
        // This fragment ends right after the Settings item with no closing bracket, because the
        // following fragments continue the same toolItems array.
        js = @"

			var userDisplayName = '" + Util.ToJSString(fullName) + @"';
            MyDesktop.getStartConfig = function(){
                 return {
                    title: '" + Util.ToJSString(fullName) + @"',
                    iconCls: 'user',
                    toolItems: [
                    {
                        text:'" + Util.ToJSString(helpLbl) + @"',
                        iconCls:'icon-help',
                        scope:this,
                        handler: this.showHelp
                    },
                    {
                        text:'" + Util.ToJSString(settingsLbl) + @"',
                        iconCls:'settings',
                        scope:this,
                        handler: this.showSettings
                    }";
        _sb.AppendLine(js);

        OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(_session);

        ArrayList configurationItems = new ArrayList();
        // The fault management entry needs both rights. Having only one of FAULTMANAGEMENT or
        // TRAFFIC_CONTROL leaves it out.
        if (userRights.UserCanAccess("FAULTMANAGEMENT") && userRights.UserCanAccess("TRAFFIC_CONTROL"))
            configurationItems.Add("MyDesktop.modulesInstances['fm'].launcher");
        if (userRights.UserCanAccess("SYSTEMSETTINGS"))
            configurationItems.Add("MyDesktop.modulesInstances['us'].launcher");
        if(userRights.UserCan("MASTRA_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0))
            configurationItems.Add("MyDesktop.modulesInstances['mastraconfig'].launcher");
        if (userRights.UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM, 0))
            configurationItems.Add("MyDesktop.modulesInstances['rtdconfig'].launcher");

        // The Control Panel submenu is emitted only when at least one entry passed its rights
        // check. helpLbl is reused here to hold the submenu label.
        if (configurationItems.Count > 0)
        {
            helpLbl = (string)HttpContext.GetGlobalResourceObject("MenuResources", "ControlPanel");
            // Worked example: a user with only SYSTEMSETTINGS gets
            // items:[MyDesktop.modulesInstances['us'].launcher]. With more rights the entries are
            // joined with commas in the order they were added.
            js = @",
            {
                text:'" + Util.ToJSString(helpLbl) + @"',
                iconCls:'about',
                scope:this,
                handler: function(){
                    return false;
                },
                menu: { 
                    items:[" + string.Join(",", (string[])configurationItems.ToArray(typeof(string))) + @"
                    ] 
                }
                
            }";
            _sb.AppendLine(js);
        }
        

        // The Logging Centre submenu is considered only for users with TRAFFIC_CONTROL, whatever
        // their other rights are.
        if (userRights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            ArrayList loggingItems = new ArrayList();
            // LOG_LIBRARY adds two entries, loglibrary here and logsearch below. With
            // COMMANDSCHEDULER as well, the order is loglibrary, sch, logsearch.
            if (userRights.UserCanAccess("LOG_LIBRARY"))
                loggingItems.Add("MyDesktop.modulesInstances['loglibrary'].launcher");
            if (userRights.UserCanAccess("COMMANDSCHEDULER"))
                loggingItems.Add("MyDesktop.modulesInstances['sch'].launcher");
            if (userRights.UserCanAccess("LOG_LIBRARY"))
                loggingItems.Add("MyDesktop.modulesInstances['logsearch'].launcher");

            if (loggingItems.Count > 0)
            {
                helpLbl = (string)HttpContext.GetGlobalResourceObject("MenuResources", "LoggingCentre");
                js = @",
                {
                text:'" + Util.ToJSString(helpLbl) + @"',
                iconCls:'icon-logging-centre',
                scope:this,
                handler: function(){
                return false;
                },
                menu: { 
                items:[" + string.Join(",", (string[])loggingItems.ToArray(typeof(string))) + @"
                ] 
                }

				}";
                _sb.AppendLine(js);
            }
        }

        // The Configuration submenu is built under the same TRAFFIC_CONTROL condition, from a
        // separate list.
        if (userRights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            ArrayList configurationItems2 = new ArrayList();
            if (userRights.UserCanAccess("PLAN_LIBRARY"))
                configurationItems2.Add("MyDesktop.modulesInstances['planlibrary'].launcher");
            if (userRights.UserCanAccess("EQUIPMENT_MANAGEMENT"))
                configurationItems2.Add("MyDesktop.modulesInstances['equipment'].launcher");

            if (configurationItems2.Count > 0)
            {
                helpLbl = (string)HttpContext.GetGlobalResourceObject("MenuResources", "Configuration");
                js = @",
                {
                text:'" + Util.ToJSString(helpLbl) + @"',
                iconCls:'icon-configuration',
                scope:this,
                handler: function(){
                return false;
                },
                menu: { 
                items:[" + string.Join(",", (string[])configurationItems2.ToArray(typeof(string))) + @"
                ] 
                }

            }";
                _sb.AppendLine(js);
            }
        }

        helpLbl = (string)HttpContext.GetGlobalResourceObject("MenuResources", "Logout");
        // Closing fragment: a '-' separator, the Logout item, then "}]" closes toolItems, "}"
        // closes the returned object and "};" ends the function. It must stay the last thing
        // appended in this method.
        js = @",
            '-'
            ,
            {
                    text:'" + Util.ToJSString(helpLbl) + @"',
                    iconCls:'logout',
                    scope:this,
                    handler: this.showLogout
                }]
             }
        };
        ";
        _sb.AppendLine(js);
    }

    /// <summary>
    /// Turns the module rows into a JavaScript array expression that reads each key from
    /// this.modulesInstances, keeping the row order.
    /// </summary>
    private string BuildModulesString(DataTable modules)
    {

        string modulesString = string.Empty;
        // For an empty table the result is an empty string, so the emitted getModules body becomes
        // "return ;".
        if (modules.Rows.Count == 0)
            return string.Empty;
        foreach (DataRow row in modules.Rows)
            modulesString = modulesString + "this.modulesInstances['" + row["key"]?.ToString() + "'],";
        // Drops the trailing comma from the last entry. Example: keys mv and so give
        // "[this.modulesInstances['mv'],this.modulesInstances['so']]".
        modulesString = modulesString.Remove(modulesString.Length - 1, 1);

        return string.Format("[{0}]", modulesString);
    }

    /// <summary>
    /// Emits MyDesktop.initModulesInstances, calls it right away, and defines getModules from the
    /// active-module rows for the client's IP address.
    /// </summary>
    private void AppendModules(String clientIp)
    {
        DesktopManager manager = new DesktopManager(_session);

        // The rows decide only what getModules returns. The instances below are created separately
        // from these rows.
        DataTable modules = manager.GetActiveModules(clientIp);

        OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(_session);

        string modulesString = BuildModulesString(modules);
        string js = @"
            MyDesktop.initModulesInstances = function (){
                this.modulesInstances = {};
                this.modulesInstances['mv'] = new MyDesktop.MapView();
                this.modulesInstances['cpe'] = new MyDesktop.CommandPanelExt();
                this.modulesInstances['cs'] = new MyDesktop.CommandsScheduler();";
                // 'co' is the only instance created conditionally in this script. All the others
                // are always created.
                if(userRights.UserCanAccess("COMMANDOVERVIEW"))
                    js += "this.modulesInstances['co'] = new MyDesktop.CommandsOverview();";
        // Because initModulesInstances is called as MyDesktop.initModulesInstances(), "this" is
        // MyDesktop. Each ".app = this" line therefore gives that module a reference back to the
        // desktop object.
        js += @"this.modulesInstances['jv'] = new MyDesktop.JunctionViewSelection();
                this.modulesInstances['sgsel'] = new MyDesktop.SignalGroupDiagramSelection();
                this.modulesInstances['tsd'] = new MyDesktop.TimeSpaceDiagram();
                this.modulesInstances['td'] = new MyDesktop.TrafficData();
                this.modulesInstances['sr2'] = new MyDesktop.StatusReports2();
				this.modulesInstances['ptr'] = new MyDesktop.PriorityReport();
				this.modulesInstances['so'] = new MyDesktop.SystemOverview();
                this.modulesInstances['pr'] = new MyDesktop.PerformancesMonitor();
				this.modulesInstances['videostorage'] = new MyDesktop.VideoStorage();
                this.modulesInstances['logviewer'] = new MyDesktop.LogViewer();
                this.modulesInstances['apps'] = new MyDesktop.AppFolder();
                this.modulesInstances['fm'] = new MyDesktop.FaultManagement();
                this.modulesInstances['fm'].app = this;
                this.modulesInstances['us'] = new MyDesktop.SystemSettings();
                this.modulesInstances['us'].app = this;
                this.modulesInstances['mastraconfig'] = new MyDesktop.Mastra();
                this.modulesInstances['mastraconfig'].app = this;
                this.modulesInstances['mastraexport'] = new MyDesktop.MastraExport();
                this.modulesInstances['planlibrary'] = new MyDesktop.PlanLibrary();
                this.modulesInstances['planlibrary'].app = this;
                this.modulesInstances['rtdconfig'] = new MyDesktop.RTD();
                this.modulesInstances['rtdconfig'].app = this;
                this.modulesInstances['rtdexport'] = new MyDesktop.RTDExport();
				this.modulesInstances['equipment'] = new MyDesktop.Equipment();
				this.modulesInstances['equipment'].app = this;
				this.modulesInstances['sch'] = new MyDesktop.SchedulerWindow();
				this.modulesInstances['sch'].app = this;
                this.modulesInstances['loglibrary'] = new MyDesktop.LogLibrary();
				this.modulesInstances['loglibrary'].app = this;
                this.modulesInstances['logsearch'] = new MyDesktop.LogSearch();
				this.modulesInstances['logsearch'].app = this;
                this.modulesInstances['mngconsole'] = new MyDesktop.ManagementConsole();
                this.modulesInstances['hst'] = new MyDesktop.HistoricalStatus();
            };
            MyDesktop.initModulesInstances();
            MyDesktop.getModules = function(){
	            return " + modulesString + @";
            };

        ";
        _sb.AppendLine(js);

    }

    /// <summary>
    /// Wraps the three handler fragments in one Ext.apply(MyDesktop, {...}) call, which adds them
    /// to MyDesktop as properties.
    /// </summary>
    private void AppendOvverideCode()
    {
        string js = @"
            Ext.apply(MyDesktop, {
        ";
        _sb.AppendLine(js);
        AppendLogout();
        // The separate comma lines separate the object properties. Any new fragment placed in this
        // list needs the same separator.
        _sb.AppendLine(",");
        AppendSettings();
        _sb.AppendLine(",");
        AppendHelp();
        js = @"
            });
        ";
        _sb.AppendLine(js);
    }

    /// <summary>
    /// Emits a showHelp property that opens the 'help' window, titled with the localized help
    /// label.
    /// </summary>
    private void AppendHelp()
    {
        string helpLabel = (string)HttpContext.GetGlobalResourceObject("MenuResources", "HelpLabel");

        string js = @"
            showHelp: function(){
                openWindow('help','" + Util.ToJSString(helpLabel) + @"'); 
      	    }
        ";

        _sb.AppendLine(js);
    }

    /// <summary>
    /// Emits showLogout, which shows a Yes/No question box with localized title and text and passes
    /// the chosen button to MyDesktop's logout function.
    /// </summary>
    private void AppendLogout()
    {
        string LogoutLabel = (string)HttpContext.GetGlobalResourceObject("MenuResources", "Logout");
        string LogoutMessage = (string)HttpContext.GetGlobalResourceObject("WebResources", "LogoutMessage");
        string js = @"
            showLogout : function (){
                Ext.MessageBox.show(
                {
                   title: '" + Util.ToJSString(LogoutLabel) + @"',
                   msg: '" + Util.ToJSString(LogoutMessage) + @"',
                   buttons: Ext.MessageBox.YESNO,
                   animEl: null,
                   fn: this.logout,
                   icon: Ext.MessageBox.QUESTION
                 }
                 );
      	    }
        ";
        _sb.AppendLine(js);
    }

    /// <summary>
    /// Emits a showSettings property that opens the 'userInfo' window, titled with the localized
    /// UserInfo label.
    /// </summary>
    private void AppendSettings()
    {
        string userInfoLabel = (string)HttpContext.GetGlobalResourceObject("MenuResources", "UserInfo");

        string js = @"
            showSettings: function(){
                openWindow('userInfo','" + Util.ToJSString(userInfoLabel) + @"'); 
      	    }
        ";

        _sb.AppendLine(js);
    }

    /// <summary>
    /// Produces a showServices property in the same form as AppendHelp. Inside Ext.apply it would
    /// need a comma separator like the other fragments.
    /// </summary>
    private void AppendServices()
    {
        string servicesLabel = (string)HttpContext.GetGlobalResourceObject("MenuResources", "Services");

        string js = @"
            showServices: function(){
                openWindow('services','" + Util.ToJSString(servicesLabel) + @"'); 
            }
        ";

        _sb.AppendLine(js);
    }

}

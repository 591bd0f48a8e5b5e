/*
 * Collects client-side menu actions and per-object-type commands as JavaScript array literal
 * fragments, then emits them as startup script alongside three script files read from disk.
 * Callers add entries through the Add and Build methods, and these must run before PreRender, when
 * GetInitClientScript reads the accumulated strings. The five Show flags feed a filter bitmask and
 * survive postbacks through a custom view state array. External applications held in session are
 * turned into commands by mapping their numeric object type ids onto ObjectTypes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Data.SqlClient;
using System.IO;

public class Controls_WestPanel : System.Web.UI.UserControl
{

    /// <summary>
    /// DecodeType turns each member into the short type code written as the first value of a
    /// command entry.
    /// </summary>
    public enum ObjectTypes
    {
        Controller,
        RoadsideUnit,
        Controller_RoadsideUnit,
        Detector,
        SignalGroup,
        Lamp,
        MeasurementStation,
        Movement
    };

    public bool ShowUnitsDetails
    {
        get { return _bShowUnitsDetails; }
        set { _bShowUnitsDetails = value; }
    }

    /// <summary>
    /// Roadside unit folder and unit details start enabled; detectors, signal groups and movements
    /// start disabled.
    /// </summary>
    protected bool _bShowRoadsideUnitFolder = true;
    protected bool _bShowUnitsDetails = true;
    protected bool _bShowDetectors;
    protected bool _bShowSignalGroups;
    protected bool _bShowMovements;

    public bool ShowDetectors
    {
        get { return _bShowDetectors; }
        set { _bShowDetectors = value; }
    }
    public bool ShowSignalGroups
    {
        get { return _bShowSignalGroups; }
        set { _bShowSignalGroups = value; }
    }
    public bool ShowMovements
    {
        get { return _bShowMovements; }
        set { _bShowMovements = value; }
    }
    public bool ShowRoadsideUnitFolder
    {
        get { return _bShowRoadsideUnitFolder; }
        set { _bShowRoadsideUnitFolder = value; }
    }

    /// <summary>
    /// Comma-separated literal fragments; an empty string means no entries, and GetInitClientScript
    /// wraps each in new Array(...).
    /// </summary>
    protected string _strActions = "";
    protected string _strCommands = "";

    /// <summary>  
    /// Hooks up the pre render handler, which registers the client scripts and
    /// the initialization script that builds the required client variables.
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    {
        // Script registration is deferred to PreRender, which runs after the load phase, so
        // actions and commands added during load are already in the strings.
        this.PreRender += new EventHandler(this.Controls_WestPanel_PreRender);
    }

    void Controls_WestPanel_PreRender(object sender, EventArgs e)
    {
        // Nothing is registered on postbacks or for a hidden panel, so entries added on a postback
        // never reach the client.
        if (!IsPostBack && this.Visible)
        {
            // The files are read from disk through a path relative to the current request on every
            // first load of a visible panel.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "WestPanelInclude", File.ReadAllText(Server.MapPath("scripts/WestPanel.js")), true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Ext.ux.tree.TreeFilterX", File.ReadAllText(Server.MapPath("scripts/Ext.ux.tree.TreeFilterX.js")), true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Ext.ux.SearchField", File.ReadAllText(Server.MapPath("scripts/Ext.ux.SearchField.js")), true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "WestPanelStartup", GetInitClientScript(), true);
        }
    }

    /// <summary>
    /// Layout is base state at index 0, then detectors, signal groups, roadside folder, movements
    /// and unit details at 1 to 5; LoadViewState reads the same indices.
    /// </summary>
    protected override object SaveViewState()
    {
        object baseState = base.SaveViewState();
        object[] controlState = new object[]{ baseState,
            _bShowDetectors,
            _bShowSignalGroups,
            _bShowRoadsideUnitFolder,
            _bShowMovements,
            _bShowUnitsDetails};
        return controlState;
    }

    protected override void LoadViewState(Object savedState)
    {
        // With no saved state the flags keep their field defaults.
        if (savedState != null)
        {
            // the state is an object array, the first element contains the states of the contained controls.
            object[] controlState = (object[])savedState;
            // read the element prior to base load
            base.LoadViewState(controlState[0]);
            _bShowDetectors = Convert.ToBoolean(controlState[1]);
            _bShowSignalGroups = Convert.ToBoolean(controlState[2]);
            _bShowRoadsideUnitFolder = Convert.ToBoolean(controlState[3]);
            _bShowMovements = Convert.ToBoolean(controlState[4]);
            _bShowUnitsDetails = Convert.ToBoolean(controlState[5]);
        }
    }


    /// <summary>
    /// ShowUnitsDetails is lowercased to a valid JavaScript literal. When SystemRoot is absent from
    /// the cache the null-conditional yields null, which concatenates as nothing, giving an empty
    /// quoted string.
    /// </summary>
    protected string GetInitClientScript()
    {
        string script = @"
			_vActions = new Array(" + _strActions + @");
			_vCommands = new Array(" + _strCommands + @");
			_iFilter = " + GetFilterBitmask().ToString() + @";
			//init();
			_bShowDetails = " + ShowUnitsDetails.ToString().ToLower() + @"; 
			_sSystemRoot = '" + Cache["SystemRoot"]?.ToString() + @"';
		";
        return script;
    }

    public void AddClientAction(string actionName, string actionHandler, string iconCls, string privilegeKey)
    {
        if (_strActions.Length > 0)
        {
            _strActions += ",";
        }
        // Each action adds four quoted values, so the client array is a flat run of groups of
        // four. Only the name goes through Util.ToJSString; handler, icon and privilege are
        // inserted as given.
        string pattern = "'{0}','{1}','{2}','{3}'";
        _strActions += String.Format(pattern, Util.ToJSString(actionName), actionHandler, iconCls, privilegeKey);
    }

    /// <summary>
    /// Commands without a specific object get an empty object id.
    /// </summary>
    public void AddClientCommand(ObjectTypes type, string commandName, string commandHandler, string iconCls, string privilegeKey)
    {
        AddClientCommand(type, commandName, commandHandler, iconCls, "", privilegeKey);
    }

    /// <summary>
    /// Each command adds six quoted values: type code, name, handler, icon, object id and
    /// privilege, so _vCommands is a flat run of groups of six.
    /// </summary>
    public void AddClientCommand(ObjectTypes type, string commandName, string commandHandler, string iconCls, string objId, string privilegeKey)
    {
        string sType = DecodeType(type);
        if (_strCommands.Length > 0)
        {
            _strCommands += ",";
        }
        string pattern = "'{0}','{1}','{2}','{3}','{4}','{5}'";
        _strCommands += String.Format(pattern, sType, Util.ToJSString(commandName), commandHandler, iconCls, objId, privilegeKey);
    }

    /// <summary>
    /// The default branch only applies to integer values cast to ObjectTypes that match no member.
    /// </summary>
    protected string DecodeType(ObjectTypes type)
    {
        string res = "";
        switch (type)
        {
            case ObjectTypes.Controller: res = "tlc"; break;
            case ObjectTypes.RoadsideUnit: res = "rsu"; break;
            case ObjectTypes.Controller_RoadsideUnit: res = "tlcrsu"; break;
            case ObjectTypes.Detector: res = "loop"; break;
            case ObjectTypes.SignalGroup: res = "sg"; break;
            case ObjectTypes.Lamp: res = "lamp"; break;
            case ObjectTypes.MeasurementStation: res = "ms"; break;
            case ObjectTypes.Movement: res = "mv"; break;
            default: res = "undef"; break;
        }
        return res;
    }

    /// <summary>
    /// Folder is 128, detectors 64, signal groups 32, movements 16. With the defaults only the
    /// folder is set, giving 128; also enabling detectors and movements gives 128|64|16 = 208.
    /// </summary>
    protected int GetFilterBitmask()
    {
        int result = 0;
        if (ShowRoadsideUnitFolder)
        {
            // Plain assignment works here because result is still 0.
            result = 128;
        }
        if (ShowDetectors)
        {
            result |= 64;
        }
        if (ShowSignalGroups)
        {
            result |= 32;
        }
        if (ShowMovements)
        {
            result |= 16;
        }
        return result;
    }

    /// <summary>
    /// Builds the default actions.
    /// </summary>
    /// <param name="startPage">The start page.</param>
    /// <param name="hasWriteAccess">if set to <c>true</c> [type has write access].</param>
    public void BuildDefaultActions(System.Web.UI.Page startPage, bool hasWriteAccess)
    {
        string trafficData = GetGlobalResourceObject("MenuResources", "TrafficDataLabel").ToString();
        string statusReport = GetGlobalResourceObject("MenuResources", "StatusReportsLabel").ToString();
        // Commands are appended in call order, which is the order they appear in _vCommands.
        AddJunctionViewCommand();
        AddSignalGroupCommand();
        AddClientCommand(ObjectTypes.Controller, statusReport, "openStatusReportForController", "sr-small", "STATUSREPORT_ACCESS");
        AddClientCommand(ObjectTypes.RoadsideUnit, statusReport, "openStatusReportForRoadSideUnit", "sr-small", "STATUSREPORT_ACCESS");
        AddClientCommand(ObjectTypes.Controller, trafficData, "openTrafficDataForController", "td-small", "TRAFFICDATA_ACCESS");
        // The command panel entries for controllers and roadside units are added only with write
        // access.
        if (hasWriteAccess == true)
        {
            AddClientCommand(ObjectTypes.Controller, GetGlobalResourceObject("MenuResources", "ShowCmdPanel").ToString(), "openCommandPanelForController", "command-panel", "COMMANDPANEL_ACCESS");
            AddClientCommand(ObjectTypes.RoadsideUnit, GetGlobalResourceObject("MenuResources", "ShowCmdPanel").ToString(), "openCommandPanelForRoadSideUnit", "command-panel", "COMMANDPANEL_ACCESS");
        }
        AddApplicationCommands();
    }

    /// <summary>
    /// Adds the locate controller command.
    /// </summary>
    public void AddLocateControllerCommand()
    {
        // Both locate commands carry the NOPERMISSION key rather than a named access privilege.
        AddClientCommand(ObjectTypes.Controller, this.GetGlobalResourceObject("MapView", "Information").ToString(), "locate3", "map-locate", "NOPERMISSION");
        AddClientCommand(ObjectTypes.Controller, this.GetGlobalResourceObject("MenuResources", "LocateAndZoom").ToString(), "locate3AndZoom", "map-locate-zoom", "NOPERMISSION");
    }

    /// <summary>
    /// Adds the application commands.
    /// </summary>
    public void AddApplicationCommands()
    {
        // A null Data list means no external applications are configured, and no commands are
        // added.
        ArrayList applications = ExternalApplicationsObject.ReadFromSession(Session).Data;
        if (applications != null)
        {
            ExternalApplication externalApplications = ExternalApplication.ReadFromSession(Session);

            foreach (Hashtable application in applications)
            {
                // The application's description and key come from a second session object, indexed
                // by ApplicationKey.
                Hashtable item =
                    (Hashtable)externalApplications.Data[application["ApplicationKey"]];

                // int.Parse throws when ObjectTypeID does not hold a number.
                int type = int.Parse(application["ObjectTypeID"].ToString());
                ObjectTypes eType = ObjectTypes.Controller;

                // Ids 2, 6, 8, 9, 10 and 11 map to roadside unit, movement, signal group, lamp,
                // measurement station and detector; any other id becomes Controller.
                switch (type)
                {
                    case 2:
                        eType = ObjectTypes.RoadsideUnit;
                        break;
                    case 6:
                        eType = ObjectTypes.Movement;
                        break;
                    case 8:
                        eType = ObjectTypes.SignalGroup;
                        break;
                    case 9:
                        eType = ObjectTypes.Lamp;
                        break;
                    case 10:
                        eType = ObjectTypes.MeasurementStation;
                        break;
                    case 11:
                        eType = ObjectTypes.Detector;
                        break;
                    default:
                        eType = ObjectTypes.Controller;
                        break;
                }

                // Handler and icon names are derived from the key: key X gives handler openX and
                // icon class X-small. The object id from the session row becomes the command's
                // fifth value.
                AddClientCommand(
                    eType,
                    item["Description"].ToString(),
                    "open" + item["ApplicationKey"].ToString(),
                    item["ApplicationKey"].ToString() + "-small",
                    application["ObjectID"].ToString(),
                    "EXTERNALAPPLICATION_ACCESS"
                );
            }
        }
    }

    /// <summary>
    /// Adds the command (Signal Group Diagram)
    /// </summary>
    public void AddSignalGroupCommand()
    {
        string groupDiagram = this.GetGlobalResourceObject("MenuResources", "GroupDiagramLabel").ToString();
        // The signal group diagram command is registered for controllers only.
        AddClientCommand(
            ObjectTypes.Controller,
            groupDiagram,
            "openSignalGroupDiagramForController",
            "sgd-small",
            "SIGNALGROUPDIAGRAM_ACCESS"
        );
    }

    /// <summary>
    /// Adds the command (Junction Diagram  and Intersection Diagram)
    /// </summary>
    public void AddJunctionViewCommand()
    {
        string junctionView = this.GetGlobalResourceObject("MenuResources", "JunctionViewLabel").ToString();
        AddClientCommand(
            ObjectTypes.Controller,
            junctionView,
            "openJunctionViewForController",
            "jv-small",
            "JUNCTIONVIEW_ACCESS"
        );

        // The intersection view shares the JUNCTIONVIEW_ACCESS privilege with the junction view,
        // so one grant enables both commands.
        string IntersectionView = this.GetGlobalResourceObject("MenuResources", "IntersectionViewLabel").ToString();
        AddClientCommand(
            ObjectTypes.Controller,
            IntersectionView,
            "openIntersectionViewForController",
            "ivd-small",
            "JUNCTIONVIEW_ACCESS"
        );
    }
}

/*
 * Builds a command panel for controllers and roadside units named in the request, and loads the
 * header styles and scripts the panel needs. On the first request only, Page_Load stores the ID
 * value and registers the inline scripts. InitPage then fills the two command controls from the
 * first non-empty colon-separated id list. The validity check and tab visibility both read the
 * counts of the two controls, so they must run after InitPage. When neither control received an
 * item, an error is shown and every stylesheet and script file is left unregistered.
 */
using System;
using System.Windows;
using System.Globalization;
using System.Threading;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class MgFunctions_UserCommandsPanel : OMNIAPage
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl MasterBody;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager OmniaScriptManager;
    protected System.Web.UI.UpdatePanel _upCommandPanel;
    protected System.Web.UI.HtmlControls.HtmlGenericControl UserCommandsPanel;
    protected System.Web.UI.WebControls.Panel _pError;
    protected System.Web.UI.WebControls.Label _lError;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected AjaxControlToolkit.TabPanel TabPanelController;
    protected Controls_ControllerCommands _controllerCmd;
    protected AjaxControlToolkit.TabPanel TabPanelRoadSideUnit;
    protected Controls_RoadsideUnitCommands _rsuCmd;

    protected enum ObjectType
    {
        Undefined,
        Intersection,
        Road,
        MeasurementStation,
        Controller,
        RoadsideUnit,
        Lamp
    };

    /// <summary>
    /// Kept in ViewState so the value survives postbacks. A missing ID request value stores null,
    /// which the getter reports as an empty string.
    /// </summary>
    public string PanelID
    {
        get
        {
            if (ViewState["PanelID"] != null)
            {
                return ViewState["PanelID"].ToString();
            }
            return String.Empty;
        }
        set
        {
            ViewState["PanelID"] = value;
        }
    }
       
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // All setup runs on the first request only; postbacks skip it entirely.
        if (!IsPostBack)
        {
            PanelID = Request["ID"];
            InitScripts();
            InitPage();
            // This must follow InitPage, because the counts it checks are filled only by InitPage.
            if (!IsInitValid())
            {
                ShowError(GetGlobalResourceObject("WebResources", "ErrorSelectObject").ToString());
                // Returning here skips tab visibility and every stylesheet and script file
                // registration, so only the error panel and the scripts registered by InitScripts
                // reach the page.
                return;
            }
            // Manage visual tabs
            SetVisibileTabs();
            #region Register JS/CSS resources

            string culture_name, language_name;
            // A neutral culture has no region, so a specific culture is built from its keyboard
            // layout id. This gives culture_name a region part for the second locale file.
            if (Thread.CurrentThread.CurrentUICulture.IsNeutralCulture)
            {
                CultureInfo specificCulture = (CultureInfo)new CultureInfo(new CultureInfo(Thread.CurrentThread.CurrentUICulture.Name).KeyboardLayoutId).Clone();
                Thread.CurrentThread.CurrentUICulture = specificCulture;
            }
            // For example, a culture named "en-US" gives culture_name "en_US" and language_name
            // "en". Both locale files are requested with cache=0.
            culture_name = Thread.CurrentThread.CurrentUICulture.Name.Replace("-", "_");
            language_name = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

            string[] stylesH = new string[] { "../Css/content.css",
                "../UI/" + GetFrameWorkRoot() + "/resources/css/ext-all.css",
                "../UI/" + GetFrameWorkRoot() + "/resources/css/xtheme-gray.css",
                "../UI/layout.css", "../../WebData/UI/applications.css"
            };

            string[] scriptsH = new string[] {"../FileHandler.ashx?filename=UI/" + GetFrameWorkRoot() + "/adapter/ext/ext-base.js&cache=1",
                            "../FileHandler.ashx?filename=UI/" + GetFrameWorkRoot() + "/ext-all.js&cache=1",
                            "../FileHandler.ashx?filename=UI/" + GetFrameWorkRoot() + "/src/locale/ext-lang-" + language_name+".js&cache=0",
                            "../FileHandler.ashx?filename=UI/" + GetFrameWorkRoot() + "/src/locale/ext-lang-" +  culture_name+".js&cache=0",
                            "../JavaScriptHandler.ashx?fileId=i18n.js",
                            "../FileHandler.ashx?filename=UI/window.js&cache=1",
                            "../FileHandler.ashx?filename=Scripts/functions.js&cache=1"
                        };

            // With isfile false, this writes an inline script that stores the client id of the
            // error label in a global variable.
            RegisterClientScriptResourceInHeader("var errorLabel ='" + _lError.ClientID + "';", false);
            foreach (string s in stylesH)
            {
                RegisterClientStyleResourceInHeader(s);
            }
            foreach (string s in scriptsH)
            {
                RegisterClientScriptResourceInHeader(s);
            }
            #endregion
            RegisterClientScriptResourceInHeader("../FileHandler.ashx?filename=UI/" + GetFrameWorkRoot() + "/shared/App.js");
        }

    }

    /// <summary>
    /// Inserts a script tag at a position kept in HttpContext.Items, then moves that position up by
    /// one. Successive calls therefore stay in call order at the top of the header. For example,
    /// the first call inserts at 0 and stores 1, and the next call inserts at 1. The counter lives
    /// in per-request Items, so it starts again at 0 on each request.
    /// </summary>
    public void RegisterClientScriptResourceInHeader(string script, bool isfile)
    {

        object _scriptResourceIndex = HttpContext.Current.Items["__ScriptResourceIndex"];
        int _scriptResourceIndexer = 0;

        if (_scriptResourceIndex != null)
        {
            _scriptResourceIndexer = (int)_scriptResourceIndex;
        }

        // When isfile is true, the value is used as the src path; otherwise it is placed as-is,
        // unencoded, between the script tags.
        if (isfile == true)
        {
            this.Page.Header.Controls.AddAt(_scriptResourceIndexer, new LiteralControl("<script src=\"" + script + "\" type=\"text/javascript\"></script>"));
        }
        else
        {
            this.Page.Header.Controls.AddAt(_scriptResourceIndexer, new LiteralControl("<script type=\"text/javascript\">" + script + "</script>"));
        }
        _scriptResourceIndexer++;
        HttpContext.Current.Items["__ScriptResourceIndex"] = _scriptResourceIndexer;
    }
    #region Private methods

    /// <summary>
    /// Declares an empty global items array, then, only when PanelID is set, adds a startup script
    /// under the key "init". That script defines hideCommandWindow, which calls hide on the object
    /// named PanelID in the parent window. JavaScriptStringEncode with true adds the surrounding
    /// quotes, so an ID of abc yields parent["abc"].
    /// </summary>
    private void InitScripts()
    {
        string initItems = "var items = [];";
        RegisterClientScriptResourceInHeader(initItems, false);
        if (PanelID != String.Empty)
        {
            string initScript = "\r\n\t\t\t\tfunction hideCommandWindow(){\r\n\t\t\t\t\tparent[" + HttpUtility.JavaScriptStringEncode(PanelID, true) + "].hide();\r\n\t\t\t\t}\r\n\t\t     ";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "init", initScript, true);
        }
    }

    /// <summary>
    /// This fixed folder name is part of every framework style and script path built in Page_Load.
    /// </summary>
    private string GetFrameWorkRoot()
    {
        return "ext330";
    }

    /// <summary>
    /// Tabs are only ever switched on here; a tab with no items keeps the visibility it already
    /// had.
    /// </summary>
    private void SetVisibileTabs()
    {
        if (_controllerCmd.ControllerCount() > 0)
            TabPanelController.Visible = true;
        if (_rsuCmd.RoadsideUnitCount() > 0)
            TabPanelRoadSideUnit.Visible = true;
    }

    private bool IsInitValid()
    {
        if (_controllerCmd.ControllerCount() > 0)
            return true;
        if (_rsuCmd.RoadsideUnitCount() > 0)
            return true;
        return false;
    }

    /// <summary>
    /// The first non-empty parameter wins, in the order intersections, controllers, roadsideunits;
    /// later ones are ignored. With none present, nothing is added and IsInitValid fails.
    /// </summary>
    private void InitPage()
    {
        string intersections = Request["intersections"];
        if (intersections != null && intersections.Length > 0)
        {
            InitControllerCommandControlFromIntersection(intersections);
            return;
        }
        string controllers = Request["controllers"];
        if (controllers != null && controllers.Length > 0)
        {
            InitControllerCommandControl(controllers);
            return;
        }

        string rsus = Request["roadsideunits"];
        if (rsus != null && rsus.Length > 0)
        {
            InitRoadsideUnitCommandControl(rsus);
            return;
        }
    }

    private void ShowError(string strError)
    {
        _pError.Visible = true;
        _lError.Text = strError;
    }

    /// <summary>
    /// Ids are colon-separated. For example, "12:0:7" adds controllers 12 and 7 and each one's
    /// roadside unit, while 0 is skipped. Int32.Parse throws on an empty or non-numeric segment,
    /// such as the middle one in "12::7".
    /// </summary>
    private void InitControllerCommandControl(string ss)
    {
        string[] ids = ss.Split(new char[] { ':' });

        WebDesktopApp.WS_Topology.WS_Topology2 myTopology = new WebDesktopApp.WS_Topology.WS_Topology2();

        for (int i = 0; i < ids.Length; i++)
        {
            int id = Int32.Parse(ids[i]);
            if (id > 0)
            {
                _controllerCmd.AddController(id);
                AddRoadsideUnit(id);
            }
        }
    }

    /// <summary>
    /// Each intersection id is resolved to its controller through the topology service.
    /// IntersectionId is overwritten on every match, so it ends up holding the last intersection
    /// that had a controller.
    /// </summary>
    private void InitControllerCommandControlFromIntersection(string ss)
    {
        string[] int_ids = ss.Split(new char[] { ':' });

        WebDesktopApp.WS_Topology.WS_Topology2 myTopology = new WebDesktopApp.WS_Topology.WS_Topology2();

        for (int i = 0; i < int_ids.Length; i++)
        {
            int id = myTopology.GetControllerFromIntersection(Int32.Parse(int_ids[i]));
            if (id > 0)
            {
                _controllerCmd.IntersectionId = Int32.Parse(int_ids[i]);
                _controllerCmd.AddController(id);
                AddRoadsideUnit(id);
            }
        }
    }

    /// <summary>
    /// Makes one topology lookup per controller; only a positive roadside unit id is added.
    /// </summary>
    private void AddRoadsideUnit(int controllerId)
    {
        WebDesktopApp.WS_Topology.WS_Topology2 myTopology = new WebDesktopApp.WS_Topology.WS_Topology2();

        int rsuId = myTopology.GetRoadsideUnitFromController(controllerId);
        // Add roadside unit associated with the controller
        if (rsuId > 0)
        {
            _rsuCmd.AddRoadsideUnit(rsuId);
        }
    }

    /// <summary>
    /// Uses the same colon-separated format, but adds the ids directly with no topology lookup.
    /// </summary>
    private void InitRoadsideUnitCommandControl(string ss)
    {
        string[] ids = ss.Split(new char[] { ':' });

        for (int i = 0; i < ids.Length; i++)
        {
            int id = Int32.Parse(ids[i]);
            if (id > 0)
            {
                _rsuCmd.AddRoadsideUnit(id);
            }
        }
    }

    #endregion //Private methods

    public override string GetPageAccessFunctionCode()
    {
        return "COMMANDPANEL_ACCESS";
    }
}

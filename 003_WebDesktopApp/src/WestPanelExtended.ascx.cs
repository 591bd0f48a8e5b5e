/*
 * On a first request, reshapes the host page's layout regions so they can hold an ExtJS tab panel,
 * choosing widths, collapse state and the region name the client script will use, with one branch
 * for the master page's v510 or v652 framework versions and one for the rest. Page_Load calls
 * GetInitClientScript once only to count the subsystem entries, then hooks PreRender. At PreRender
 * the option flags are written out as global JavaScript variables, GetInitClientScript runs again
 * to emit the subsystem list, and a framework-specific script file is read from disk and
 * registered. GetInitClientScript filters its entries by user rights, PanelContext, the Show
 * flags, LayerEdit and the request URL, and for cluster popups also by the ClusterHas properties.
 * ShowFilterButtonOnSelection must be set before Page_Load to affect the layout; the other flags
 * must be set before PreRender.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.IO;
using System.Text;
using OmniaBaseLibrary;
using OmniaResourcesProvider;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Linq;

public partial class Controls_WestPanelExtended : OmniaWebControl
{
    /// <summary>
    /// Written into the client script as tabPanelRegion; stays "west" unless Page_Load finds the
    /// west region visible and then picks "center", "east" or "west".
    /// </summary>
    private String _tabPanelRegion = "west";
    /// <summary>
    /// Matched against PanelContext values by exact equality for some checks and by case-sensitive
    /// Contains for others; it must not be null, because the general branch and the cluster filter
    /// call Contains on it.
    /// </summary>
    private String _context = "default";
    /// <summary>
    /// This flag and the next four default to true and are only echoed into the PreRender script as
    /// options_ variables.
    /// </summary>
    private bool _bShowObjectsPanel = true;
    private bool _bShowSignalGroups = true;
    private bool _bShowDetectors = true;
    private bool _bShowRoadsideUnitFolder = true;
    private bool _bShowDetectionUnitFolder = true;
    /// <summary>
    /// This flag and the next four default to true and gate whether GetInitClientScript adds the
    /// green streets, CCTV, VMS, environment and tunnel entries.
    /// </summary>
    private bool _bShowGreenStreets = true;
    private bool _bShowCCTV = true;
    private bool _bShowVMS = true;
    private bool _bShowEnvironment = true;
    private bool _bShowTunnel = true;
    /// <summary>
    /// Set by GetInitClientScript to true when at least one subsystem entry survives all filtering.
    /// </summary>
    private bool _systemPanelVisible;
    /// <summary>
    /// Read by index 0 for traffic control, 1 for CCTV, 2 for VMS and 3 for environment; null is
    /// replaced with four true values, and an array shorter than four can throw
    /// IndexOutOfRangeException once a missing index is reached.
    /// </summary>
    private bool[] _layerEdit;
    private bool _bShowFilterButtonOnSelection;
    private bool _bShowOnlyToolbar;
    /// <summary>
    /// These three modes are tested in order in GetInitClientScript, so ShowOnlyCCTVPanel wins over
    /// ShowOnlyAVLPanel, which wins over ShowOnlyTrafficPanel.
    /// </summary>
    private bool _bShowOnlyCCTVPanel;
    private bool _bShowOnlyTrafficPanel;
    private bool _bShowOnlyAVLPanel;
    private bool _bHideTree;

	protected void Page_Load(object sender, EventArgs e)
	{
		// On postbacks nothing here runs, so the layout is left as it is and PreRender is not
		// hooked.
		if (!IsPostBack)
		{			
			int numSystem = 0;

            // Called only for its count; the returned script is thrown away, and _tabPanelRegion
            // still holds its default at this point, which is why PreRender calls the method
            // again.
            GetInitClientScript(ref numSystem);

            // A missing UIVersion key converts to 0 and selects the old widths; a value that is
            // not a number throws FormatException.
            bool newUI = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2;

			// Säkerställ att förstnivåkontrollen har rätt typ av page
			OMNIAPage page = (OMNIAPage)this.Page;
			// Both casts throw InvalidCastException if the host page is not an OMNIAPage or its
			// master is not OMNIA.
			OMNIA omniaMaster =	(OMNIA)((OMNIAPage)this.Page).Master;

			// Lägg till extjs centerpanel i Arean för centerkontroller
			if (page.Layout.WestRegion.Visible)
			{				
				// Framework versions other than v510 and v652 take this branch; there the west
				// region gets a fixed width and is never marked collapsed.
				if (!(omniaMaster.FrameWorkVersion == OMNIA.ExtJSVersion.v510 || omniaMaster.FrameWorkVersion == OMNIA.ExtJSVersion.v652))
				{
					ExtJavascriptControl tabPanelControl = new ExtJavascriptControl("tabPanelId", "tabPanel");
					page.Layout.WestRegion.Split = false;
					page.Layout.CenterRegion.AddComponent(tabPanelControl);

					// Gör centerarea syb om inte visible frpn början
					if (!page.Layout.CenterRegion.Visible)
					{
						page.Layout.CenterRegion.Visible = true;
						page.Layout.CenterRegion.Layout = "border";
						_tabPanelRegion = "center";
					}
					else
						_tabPanelRegion = RTL.IsSupported(Session) ? "east" : "west";

					// Hantera eventuell bredd från anropande form
					if (_bShowFilterButtonOnSelection)
						page.Layout.WestRegion.Width = 0;
                    else
                        page.Layout.WestRegion.Width = newUI ? 59 : 44;
                }
				else
				{
					// v510 and v652 branch: the west region is forced visible and non-collapsible,
					// unlike the older branch, which leaves both as they were.
					ExtJavascriptControl tabPanelControl = new ExtJavascriptControl("tabPanelId", "tabPanel"); 

					page.Layout.CenterRegion.AddComponent(tabPanelControl);
					page.Layout.WestRegion.Split = false;
					page.Layout.WestRegion.Visible = true;
					page.Layout.WestRegion.Collapsible = false;

					// Hantera eventuell bredd från anropande form
					if (_bShowFilterButtonOnSelection)
					{
						page.Layout.WestRegion.Width = 0;
						page.Layout.WestRegion.Collapsed = false;
					}
					else
					{
                        page.Layout.WestRegion.Width = newUI ? 64 : 48;
                        // The strip starts collapsed when there is at most one subsystem; for
                        // example a user with only TRAFFIC_CONTROL access gets numSystem 1 and a
                        // collapsed region.
                        page.Layout.WestRegion.Collapsed = numSystem <= 1;
                    }

					page.Layout.CenterRegion.TitleBar	= false;
					page.Layout.CenterRegion.AutoScroll = false;

					// Gör centerarea syb om inte visible frpn början
					if (!page.Layout.CenterRegion.Visible)
					{
						page.Layout.CenterRegion.Visible = true;
						page.Layout.CenterRegion.Layout = "border";
						_tabPanelRegion = "center";
					}else
						_tabPanelRegion = RTL.IsSupported(Session) ? "east" : "west"; 
				}
				// Lägg till en onload funktion för att sätta aktiv tab i tabpanel
				this.PreRender += new EventHandler(Controls_WestPanelExtended_PreRender);
			}

		}
	}

    /// <summary>
    /// Tested against "trafficdata" and "assetmonitor" by equality and against "mapclusterpopup",
    /// "maptoolconfigurator", "cor_edit", "cor_show" and "corridorConfigurator" by case-sensitive
    /// substring.
    /// </summary>
    public string PanelContext
	{
		get
		{
			return _context;
		}
		set
		{
			_context = value;
		}
	}

	/// <summary>
	/// GetInitClientScript replaces a null value with an all-true array through this setter, so
	/// after the first call the getter no longer returns null.
	/// </summary>
	public bool[] LayerEdit
	{
		get
		{
			return _layerEdit;
		}
		set
		{
			_layerEdit = value;
		}
	}

	/// <summary>
	/// Read in Page_Load, so it must be set before that event to change the region width.
	/// </summary>
	public bool ShowFilterButtonOnSelection
	{
		set
		{
			_bShowFilterButtonOnSelection = value;
		}
        get
        {
            return _bShowFilterButtonOnSelection;
        }
    }

	public bool ShowOnlyToolbar
    {
		set
		{
			_bShowOnlyToolbar = value;
		}
        get
        {
            return _bShowOnlyToolbar;
        }
    }

	public bool ShowOnlyCCTVPanel
    {
		set
		{
			_bShowOnlyCCTVPanel = value;
		}
        get
        {
            return _bShowOnlyCCTVPanel;
        }
    }

	/// <summary>
	/// When set, the general branch adds at most the traffic control entry and skips every check
	/// after it.
	/// </summary>
	public bool ShowOnlyTrafficPanel
    {
		set
		{
			_bShowOnlyTrafficPanel = value;
		}
        get
        {
            return _bShowOnlyTrafficPanel;
        }
    }

	public bool ShowOnlyAVLPanel
	{
		set
		{
			_bShowOnlyAVLPanel = value;
		}
        get
        {
            return _bShowOnlyAVLPanel;
        }
    }

	public bool ShowObjectsPanel
	{
		set
		{
			_bShowObjectsPanel = value;
		}
        get
        {
            return _bShowObjectsPanel;
        }
    }

	public bool ShowSignalGroups
	{
		set
		{
			_bShowSignalGroups = value;
		}
        get
        {
            return _bShowSignalGroups;
        }
    }

	public bool ShowDetectors
    {
		set
		{
			_bShowDetectors = value;
		}
        get
        {
            return _bShowDetectors;
        }
    }

	public bool ShowRoadsideUnitFolder
	{
		set
		{
			_bShowRoadsideUnitFolder = value;
		}
        get
        {
            return _bShowRoadsideUnitFolder;
        }
    }

	public bool ShowDetectionUnitFolder
	{
		set
		{
			_bShowDetectionUnitFolder = value;
		}
        get
        {
            return _bShowDetectionUnitFolder;
        }
    }

	public bool ShowGreenStreets
	{
		set
		{
			_bShowGreenStreets = value;
		}
        get
        {
            return _bShowGreenStreets;
        }
    }

	public bool ShowCCTV
    {
		set
		{
			_bShowCCTV = value;
		}
        get
        {
            return _bShowCCTV;
        }
    }

	public bool ShowVMS
    {
		set
		{
			_bShowVMS = value;
		}
        get
        {
            return _bShowVMS;
        }
    }

	public bool ShowEnvironment
    {
		set
		{
			_bShowEnvironment = value;
		}
        get
        {
            return _bShowEnvironment;
        }
    }

	public bool ShowTunnel
	{
		set
		{
			_bShowTunnel = value;
		}
        get
        {
            return _bShowTunnel;
        }
    }

	public bool HideTree
    {
		set
		{
			_bHideTree = value;
		}
        get
        {
            return _bHideTree;
        }
    }

	/// <summary>
	/// These are consulted only when PanelContext contains "mapclusterpopup"; left at their false
	/// default, every entry with a matching id is removed there.
	/// </summary>
	public bool ClusterHasTc { get; set; }
	public bool ClusterHasCCTV { get; set; }
	public bool ClusterHasPath { get; set; }
	public bool ClusterHasVms { get; set; }
	public bool ClusterHasLpr { get; set; }
	public bool ClusterHasAvl { get; set; }
	public bool ClusterHasParkings { get; set; }
	public bool ClusterHasEnvironment { get; set; }
	public bool ClusterHasGreenStreets { get; set; }
	public bool ClusterHasTunnel { get; set; }

    void Controls_WestPanelExtended_PreRender(object sender, EventArgs e)
    {
		if (!IsPostBack)
		{
            // A hidden control registers no scripts at all.
            if (Visible)
            {
                // Builds seven global var declarations, each ending in a semicolon, with no
                // separator in between.
                StringBuilder sbPanelJS = new StringBuilder();

                #region Objects Panel
                if (_bShowOnlyToolbar)
                    sbPanelJS.Append("var options_SHOW_ONLY_TOOLBAR_PANEL = true;");
                else
                    sbPanelJS.Append("var options_SHOW_ONLY_TOOLBAR_PANEL = false;");

                if (_bShowObjectsPanel)
                    sbPanelJS.Append("var options_SHOW_OBJECTS_PANEL = true;");
                else
                    sbPanelJS.Append("var options_SHOW_OBJECTS_PANEL = false;");

                if (_bShowSignalGroups)
                    sbPanelJS.Append("var options_SHOW_SIGNAL_GROUPS = true;");
                else
                    sbPanelJS.Append("var options_SHOW_SIGNAL_GROUPS = false;");

                if (_bShowDetectors)
                    sbPanelJS.Append("var options_SHOW_DETECTORS = true;");
                else
                    sbPanelJS.Append("var options_SHOW_DETECTORS = false;");

                if (_bShowRoadsideUnitFolder)
                    sbPanelJS.Append("var options_SHOW_RSU_FOLDER = true;");
                else
                    sbPanelJS.Append("var options_SHOW_RSU_FOLDER = false;");

                if (_bShowDetectionUnitFolder)
                    sbPanelJS.Append("var options_SHOW_DU_FOLDER = true;");
                else
                    sbPanelJS.Append("var options_SHOW_DU_FOLDER = false;");


                if (_bHideTree)
                    sbPanelJS.Append("var options_HIDE_TREE = true;");
                else
                    sbPanelJS.Append("var options_HIDE_TREE = false;");

                // The final true asks ScriptManager to wrap the text in script tags; the key keeps
                // the block from being registered twice for this control type.
                ScriptManager.RegisterStartupScript(this, GetType(), "WestPanelStartupObjectsPanel", sbPanelJS.ToString(), true);
                #endregion

                int numSystem = 0;
                // Second call, now that Page_Load has set _tabPanelRegion; it also recomputes
                // _systemPanelVisible, and its count is not used.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "WestPanelStartup", GetInitClientScript(ref numSystem), true);

				OMNIA omniaMaster = (OMNIA)((OMNIAPage)this.Page).Master;

				// Both branches register under the key "WestPanelInclude" but only one runs, and
				// only the older branch adds the three Ext.ux helper scripts.
				if (omniaMaster.FrameWorkVersion == OMNIA.ExtJSVersion.v510 ||
					omniaMaster.FrameWorkVersion == OMNIA.ExtJSVersion.v652)
				{
					// The file is read from disk on every first request, and File.ReadAllText
					// throws if the mapped path does not exist.
					ScriptManager.RegisterStartupScript(this, this.GetType(), "WestPanelInclude", File.ReadAllText(Server.MapPath("Scripts/WestPanelExtendedExtJs5.js")), true);
				}
				else
				{
					ScriptManager.RegisterStartupScript(this, this.GetType(), "WestPanelInclude", File.ReadAllText(Server.MapPath("Scripts/WestPanelExtended.js")), true);

					ScriptManager.RegisterStartupScript(this, this.GetType(), "Ext.ux.tree.TreeFilterX", File.ReadAllText(Server.MapPath("scripts/Ext.ux.tree.TreeFilterX.js")), true);
					ScriptManager.RegisterStartupScript(this, this.GetType(), "Ext.ux.SearchField", File.ReadAllText(Server.MapPath("scripts/Ext.ux.SearchField.js")), true);
					
					ScriptManager.RegisterStartupScript(this, this.GetType(), "Ext.ux.menu.StoreMenu", File.ReadAllText(Server.MapPath("Scripts/Ext.ux/Ext.ux.menu.StoreMenu.js")), true);

				}
			}
		}
    }

    /// <summary>
    /// Returns a script that sets _context and declares subSystems, tabPanelRegion and
    /// systemPanelVisible, and puts the number of entries in nSystem; each entry is a JavaScript
    /// object literal with id, areaType, description and iconCls.
    /// </summary>
    protected String GetInitClientScript(ref int nSystem)
	{
		String result;
		OmniaUserRights oRights = OmniaUserRights.GetRightsFromSession(Session);
		ArrayList arrPanels = new ArrayList();
		String lstPanels;

		// Bara polisfiltret
		if (_bShowOnlyCCTVPanel)
		{
			// CCTV-aklas
			if (oRights.UserCanAccess("CCTV") && PanelContext != "trafficdata")
				arrPanels.Add(" { id: 'cctv', areaType: 3, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "CCTVLabel", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-cctv' }");
		}
		else if (_bShowOnlyAVLPanel)
		{
			// AVL-aklas
			if (oRights.UserCanAccess("AVL") && PanelContext != "trafficdata")
				arrPanels.Add("{ id: 'avl', areaType: 10, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "AVLLabel").ToString() + "\", iconCls: 'icon-systems-avl' }");
		}
		else if (PanelContext == "assetmonitor")
		{
			WebDesktopApp.WS_Configuration.WS_Configuration WSConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
			WSConfig.GetExternalAssetConfiguration();
			
			// The asset monitor context gets one fixed entry with a null areaType and an English
			// description.
			arrPanels.Add("{ id: 'trafficcameras', areaType: null, description: 'Traffic Cameras', iconCls: 'icon-custom-trafficcameras' }");
		}
		else
		{
			// Assigned through the property, so the second call in PreRender sees the same array.
			if (this.LayerEdit == null)
				this.LayerEdit = new bool[] { true, true, true, true};

			// Trafikstyrning
			if (oRights.UserCanAccess("TRAFFIC_CONTROL") && this.LayerEdit[0])
				arrPanels.Add("{ id: 'tc', areaType: 1, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "TrafficControl", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-traffic-control', 'default': true }");

			if (!_bShowOnlyTrafficPanel)
			{
				// Lowercased so the URL substring tests below can use lowercase literals;
				// PanelContext checks are not lowercased.
				String currURL = this.Page.Request.Url.AbsolutePath.ToLower();

				// Ska dessa visas?
				if (_bShowCCTV && oRights.UserCanAccess("CCTV") && PanelContext != "trafficdata" && this.LayerEdit[1])
					arrPanels.Add(" { id: 'cctv', areaType: 3, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "CCTVLabel", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-cctv' }");

				if (_bShowVMS && oRights.UserCanAccess("VMS") && PanelContext != "trafficdata" && this.LayerEdit[2])
					arrPanels.Add("{ id: 'vms', areaType: 4, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "CollectiveGuidance", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-vms' }");

				// Gatubelysning
				if (oRights.UserCanAccess("STREETLIGHTS"))
					arrPanels.Add("{ id: 'streetlights', areaType: 6, description: \"Street Lighting\", iconCls: 'icon-systems-streetlights' }");

				// Kollektivtrafik
				if (oRights.UserCanAccess("PUBLIC_TRANSPORT") && PanelContext != "trafficdata")
					arrPanels.Add("{ id: 'publictransport', areaType: 7, description: \"Public Transport\", iconCls: 'icon-systems-publictransport' }");

				// Parking guidance
				if (oRights.UserCanAccess("PARKINGS") && !(PanelContext.Contains("cor_edit") || PanelContext.Contains("cor_show") || PanelContext.Contains("corridorConfigurator")))
					arrPanels.Add("{ id: 'parkings', areaType: 8, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "ParkingGuidance", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-parkings' }");

				//Environment
				if (_bShowEnvironment && oRights.UserCanAccess("ENVIRONMENT") && this.LayerEdit[3])
					arrPanels.Add("{ id: 'environment', areaType: 9, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "EnvironmentLabel").ToString() + "\", iconCls: 'icon-systems-environment' }");

				//LPR
				if (oRights.UserCanAccess("LPR") && PanelContext != "trafficdata")
					arrPanels.Add("{ id: 'lpr', areaType: 5, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "LPRLabel", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-lpr' }");

				//AVL
				if (oRights.UserCanAccess("AVL") && PanelContext != "trafficdata" && !PanelContext.Contains("maptoolconfigurator") && !(PanelContext.Contains("cor_edit") || PanelContext.Contains("cor_show") || PanelContext.Contains("corridorConfigurator")))
					arrPanels.Add("{ id: 'avl', areaType: 10, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "AVLLabel", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-avl' }");

				// TUNNEL
				if (_bShowTunnel && oRights.UserCanAccess("TUNNEL") && PanelContext != "trafficdata")
					arrPanels.Add("{ id: 'tunnel', areaType: 14, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "TunnelLabel").ToString() + "\", iconCls: 'icon-systems-tunnel' }");

				// GREEN STREETS
				if (_bShowGreenStreets && !PanelContext.Contains("mapclusterpopup")
                    && !PanelContext.Contains("maptoolconfigurator")
                    && !(PanelContext.Contains("cor_edit") || PanelContext.Contains("cor_show") || PanelContext.Contains("corridorConfigurator"))
                    && oRights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM)
                    && PanelContext != "trafficdata")
					arrPanels.Add("{ id: 'greenstreets', areaType: 11, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "GreenStreetsLabel", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-greenstreets' }");

				// SYSTEM (special behandling)
				if (currURL.IndexOf("statusreport") >= 0 || currURL.IndexOf("systemoverview") >= 0 || currURL.IndexOf("livestatus") >= 0 || currURL.IndexOf("historicalstatus") >= 0)
					arrPanels.Add("{ id: 'system', areaType: -1, description: \"" + HttpContext.GetGlobalResourceObject("MenuResources", "System", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'wpservices' }");

				// PATH
				if ((currURL.IndexOf("mapsearch") >= 0 &&
					!PanelContext.Contains("mapclusterpopup") && !PanelContext.Contains("maptoolconfigurator") && !PanelContext.Contains("corridorConfigurator")) ||
					PanelContext.Contains("cor_edit") || PanelContext.Contains("trafficdata"))
				{
					if (oRights.UserCanAccess("NETWORK_PATHS"))
						arrPanels.Add("{ id: 'path', areaType: -2, description: \"" + HttpContext.GetGlobalResourceObject("MapNetworkToolbar", "PathsLabel", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + "\", iconCls: 'icon-systems-path' }");
				}
			}

		}

		// Each entry's text is parsed with JObject.Parse to read its id; entries with one of the
		// ten listed ids stay only if their ClusterHas flag is true, and any other id, such as
		// streetlights, publictransport or system, always stays. For example, with only
		// ClusterHasTc set, tc, cctv and streetlights become tc and streetlights.
		if (this.PanelContext.Contains("mapclusterpopup"))
		{
			arrPanels = new ArrayList((from row
									  in arrPanels.Cast<String>()
									  where
									  ((string)JObject.Parse(row)["id"] == "tc" && ClusterHasTc)
									  || ((string)JObject.Parse(row)["id"] == "cctv" && ClusterHasCCTV)
									  || ((string)JObject.Parse(row)["id"] == "path" && ClusterHasPath)
									  || ((string)JObject.Parse(row)["id"] == "vms" && ClusterHasVms)
									  || ((string)JObject.Parse(row)["id"] == "lpr" && ClusterHasLpr)
									  || ((string)JObject.Parse(row)["id"] == "avl" && ClusterHasAvl)
									  || ((string)JObject.Parse(row)["id"] == "parkings" && ClusterHasParkings)
									  || ((string)JObject.Parse(row)["id"] == "environment" && ClusterHasEnvironment)
									  || ((string)JObject.Parse(row)["id"] == "greenstreets" && ClusterHasGreenStreets)
                                      || ((string)JObject.Parse(row)["id"] == "tunnel" && ClusterHasTunnel)
                                      || ((string)JObject.Parse(row)["id"] != "tc" && (string)JObject.Parse(row)["id"] != "cctv" && (string)JObject.Parse(row)["id"] != "path" && (string)JObject.Parse(row)["id"] != "vms" && (string)JObject.Parse(row)["id"] != "lpr" && (string)JObject.Parse(row)["id"] != "avl" && (string)JObject.Parse(row)["id"] != "parkings" && (string)JObject.Parse(row)["id"] != "environment" && (string)JObject.Parse(row)["id"] != "greenstreets" && (string)JObject.Parse(row)["id"] != "tunnel")
									  select row).ToArray());
		}

		// An empty list gives an empty string, so the script declares an empty subSystems array.
		lstPanels = String.Join(",", (String[])arrPanels.ToArray(typeof(string)));
		_systemPanelVisible = arrPanels.Count > 0;
		nSystem = arrPanels.Count;

		// With context "default", region "west" and one tc entry this yields _context = 'default';
		// var subSystems = [{ id: 'tc', ... }]; var tabPanelRegion = 'west'; var
		// systemPanelVisible = true; PanelContext and the region are inserted between single
		// quotes as they stand.
		result =
		"\r\n    \t" +
		"_context = '" + PanelContext + "';\r\n" +
		"          var subSystems = [" + lstPanels + "];\r\n" +
		"\t\t  var tabPanelRegion  = '" + this._tabPanelRegion + "';\r\n" +
		"\t\t  var systemPanelVisible = " + (this._systemPanelVisible ? "true" : "false") + ";\r\n" +
		"  \t\t";

		return result;
	}
}

/*
 * Builds a time-space diagram from an ordered list of traffic signal groups, either live (drawn on
 * the fly as messages arrive) or as a playback of a fixed time window. Each group is shown as an
 * item in _lbSelectedGroups, and its direction and distance are kept in the view-state Hashtable
 * SelectedGroups under the same "controller;group;trailer" key, so both must always be changed
 * together. Groups come from a client command that posts a signal group id to _btnAddGroup, or
 * from stored configurations read and written through the access web service. UpdateDiagram walks
 * the list in order, grouping entries into intersections by distance and, in playback, fetching
 * signal states from the traffic web service. The player buttons move the playback window by a
 * number of seconds, and IsLive in view state decides which mode each redraw uses.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Sockets;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;

public partial class TimeSpacePage : OMNIAPage
{
	/// <summary>
	/// Kept in view state so the mode survives postbacks; reads as false when unset, and Page_Load
	/// sets it to true on the first request.
	/// </summary>
	public bool IsLive
	{
		get { return (bool)(this.ViewState["IsLive"] != null ? this.ViewState["IsLive"] : false); }
		set { this.ViewState["IsLive"] = value; }
	}

	public override string GetPageAccessFunctionCode()
	{
		return "TIMESPACEDIAGRAM_ACCESS";
	}

	static WebDesktopApp.WS_Access.User currentUser;
	/// <summary>
	/// Instance fields are reset on every request; doPlayerCommand assigns _SecondsGap before each
	/// move, so its value never has to persist.
	/// </summary>
	private string _defaultDirection = "forward";
	private string _defaultDistance = "300";
	/// <summary>
	/// Width of the diagram window in minutes: a start of 10:00 gives an end of 10:03.
	/// </summary>
	private int _ShowMinutes = 3;
	private int _SecondsGap = 60;

	/// <summary>
	/// Switches to playback and reuses the update handler, which then parses the start time from
	/// _tbStartingFrom.
	/// </summary>
	protected void _btGotoPeriod_Click(object sender, EventArgs e)
	{
		IsLive = false;
		_btnUpdate_Click(null, null);
	}

	#region Properties
	/// <summary>
	/// Maps each list item value to a Hashtable holding "direction" and "distance" strings. It is
	/// null until Page_Load creates it on the first request.
	/// </summary>
	public System.Collections.Hashtable SelectedGroups
	{
		get { return (System.Collections.Hashtable)ViewState["SelectedGroups"]; }
		set { ViewState["SelectedGroups"] = value; }
	}
	#endregion

	#region Events
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			IsLive = true;
		}

		// Hidden on every request; UpdateDiagram shows it again only for playback diagrams.
		_pnlToolbar.Visible = false;
		ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "TimeSpacePage", "Scripts/TimeSpacePage.js");
		ScriptManager.RegisterStartupScript(this, this.GetType(), "SetupUpdateCommand", GetInitScript(), true);
		ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "i18nStatusReport", @"JavaScriptHandler.ashx?fileId=i18nStatusReport.js");
		WebDesktopApp.WS_Access.User sessionUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
		// Registering the export buttons as postback controls makes them do a full postback
		// instead of a partial update, which lets the export response reach the browser.
		if (sessionUser._intFileExport == 1 || sessionUser._strEMail == null || sessionUser._strEMail == "")
		{
			ScriptManager.GetCurrent(this).RegisterPostBackControl(_btnExportPNG);
			ScriptManager.GetCurrent(this).RegisterPostBackControl(_btnExportPDF);
		}

		// Reset on every load; GetSendMailOK reads it back for client script.
		HttpContext.Current.Session["SendMailOK"] = "-1";
		Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "TimeSpaceDiagramLabel").ToString();
		_applet.Arguments = Request["tabid"];
		if (!IsPostBack)
		{
			OMNIA CurrMaster = (OMNIA)Master;
			CurrMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

			this.Layout.NorthRegion.Visible = true;

			this.Layout.WestRegion.Visible = true;
			this.Layout.WestRegion.Collapsible = true;
			this.Layout.WestRegion.Collapsed = false;
			this.Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();

			this.Layout.EastRegion.Visible = true;
			this.Layout.EastRegion.Width = 310;
			this.Layout.EastRegion.Collapsible = true;
			this.Layout.EastRegion.Collapsed = false;
			this.Layout.EastRegion.Title = GetGlobalResourceObject("WebResources", "ConfigurationLabel").ToString();

			this.Layout.CenterRegion.AutoScroll = false;

			_applet.ServerIpAddress = ((OMNIA)Master).ServerIpAddress;
			_applet.ServerTcpPort = ((OMNIA)Master).ServerTcpPort;
			_applet.ServerWSPort = ((OMNIA)Master).ServerWSPort;

			// Must exist before LoadConfigurationById or AddGroup run, because both call Clear or
			// Add on it.
			SelectedGroups = new System.Collections.Hashtable();

			this._lbGroupDirection.Items.Add(new ListItem(GetLocalResourceObject("forward").ToString(), "forward"));
			this._lbGroupDirection.Items.Add(new ListItem(GetLocalResourceObject("backward").ToString(), "backward"));

			LoadConfigurations();
			OmniaFromOutside();

			//Aggiornamento del controllo per l'aggiunta dei gruppi alla Time Space
			_westPanel.AddClientCommand(Controls_WestPanel.ObjectTypes.SignalGroup, "add", "addGroupToDiagram", "tsdAddGroup", "NOPERMISSION");

			//se sono stati passati i parametri da fuori
			if (Request["configurationId"] != null && Request["configurationId"].ToString().Length > 0)
			{
				// int.Parse throws if the parameter is not numeric. Only an id found among this
				// user's configurations is loaded; any other id leaves the selection empty.
				int configurationID = int.Parse(Request["configurationId"].ToString());

				foreach (ListItem li in this._lbAvaiableConfigurations.Items)
				{
					if (int.Parse(li.Value) == configurationID)
					{
						LoadConfigurationById(configurationID, li.Text);
						this.Layout.EastRegion.Collapsed = true;
					}
				}
			}

			// The scheduler icon appears only when the session rights allow COMMANDSCHEDULER.
			this.imgScheduler.Visible = OmniaUserRights.GetRightsFromSession(Session).UserCanAccess("COMMANDSCHEDULER");

			// Exposes the server address and web service port as global JavaScript variables.
			CurrMaster.RegisterClientScriptResourceInHeader("var _serverIP = '" + CurrMaster.ServerIpAddress + "';", false);
			CurrMaster.RegisterClientScriptResourceInHeader("var _serverWSport = " + CurrMaster.ServerWSPort.ToString() + ";", false);
		}
	}

	private void TimeSpacePage_PreRender(object sender, EventArgs e)
	{
		OMNIA CurrMaster = (OMNIA)Master;
		RegisterClientScriptResourceInHeader(@"JavaScriptHandler.ashx?fileId=TimeSpacePage.js");
	}

	protected void UpdateDiagram()
	{
		UpdateDiagram(IsLive);
	}

	protected void UpdateDiagram(bool Live)
	{
		UpdateDiagram(Live, DateTime.Now);
	}

	/// <summary>
	/// Hands control ids to the client script: UniqueID for buttons the script posts back through,
	/// ClientID for fields it reads in the DOM. In Firefox it also sets the width of the first
	/// configuration cell and its select box.
	/// </summary>
	protected string GetInitScript()
	{
		return @"
			_CurrentTimeStampField = '" + _CurrentTimeStampField.ClientID +
				"';\r\n\t\t\t_btnNotifyFirstMessageArrived = '" + _btnNotifyFirstMessageArrived.UniqueID +
				"';\r\n\t\t\t_btnNotifyStop = '" + _btnNotifyStop.UniqueID +
				"';\r\n\t\t\t_btnAddGroupId = '" + _btnAddGroup.UniqueID +
				"';\r\n\t\t\t_hSelectedGroupId = '" + _hSelectedGroup.ClientID +
				@"';
			//_SetupUpdateCommand = '" + _btnUpdate.UniqueID + @"';
			if( navigator.userAgent.toLowerCase().indexOf('firefox')!=-1 ){
				var oTable = document.getElementById('TSD_ConfigContainer').getElementsByTagName('table')[0];
				var oTd = oTable.rows[0].cells[0];
				oTd.style.width = '263px';
				oTd.getElementsByTagName('select')[0].style.width = '263px';

			}
		";
	}

	/// <summary>
	/// The diagram gets an HTML-encoded title, while the store-as box gets the raw text as the
	/// default name for a saved configuration.
	/// </summary>
	protected void _tbTitle_TextChanged(object sender, EventArgs e)
	{
		_diagram.Description = Server.HtmlEncode(_tbTitle.Text);
		_tbStoreConfigurationAs.Text = _tbTitle.Text;
		_upParamSelection.Update();
	}

	/// <summary>
	/// Creates a configuration record, then one view row per list item in list order, so the stored
	/// order is the diagram order. The trailer part of each key is dropped, an empty distance is
	/// stored as 0, and the direction is coded 1 for forward and 2 for backward, the same mapping
	/// that LoadConfigurationById reads back. The axis step is always 45.
	/// </summary>
	public void _btStoreConfiguration_Click(object sender, EventArgs e)
	{
		WebDesktopApp.WS_Access.WS_Access2 p = new WebDesktopApp.WS_Access.WS_Access2();
		decimal configurationid = p.InsertTSDConfiguration(_tbStoreConfigurationAs.Text, UserID);

		foreach (ListItem li in this._lbSelectedGroups.Items)
		{
			string[] vals = li.Value.Split(';');
			int controller = int.Parse(vals[0]);
			int progressivegid = int.Parse(vals[1]);

			Hashtable itemSettings = (Hashtable)SelectedGroups[li.Value];
			int distance = 0;
			if (itemSettings["distance"].ToString() != "")
			{
				// int.Parse throws on a distance that is not empty and not numeric.
				distance = int.Parse(itemSettings["distance"].ToString());
			}
			int direction = (itemSettings["direction"].ToString() == "forward" ? 1 : 2);
			int axixstep = 45;
			p.InsertTSDViewConfiguration(configurationid, controller, progressivegid, direction, distance, axixstep);
		}

		LoadConfigurations();
	}

	/// <summary>
	/// Acts only when a configuration is selected, and then refreshes the list.
	/// </summary>
	protected void _btDeleteConfiguration_Click(object sender, EventArgs e)
	{
		if (this._lbAvaiableConfigurations.SelectedIndex >= 0)
		{
			WebDesktopApp.WS_Access.WS_Access2 p = new WebDesktopApp.WS_Access.WS_Access2();
			int configurationid = int.Parse(_lbAvaiableConfigurations.SelectedValue);
			p.DeleteTSDConfiguration(configurationid);
			LoadConfigurations();
		}
	}

	/// <summary>
	/// Replaces the current selection with the stored rows. The external code falls back to the
	/// controller id and the maintenance code to the progressive id when null, and the tooltip
	/// title is left blank. It then sets the title through the TextChanged handler so the diagram
	/// description stays in sync, and redraws.
	/// </summary>
	protected void LoadConfigurationById(int ConfigurationID, string DiagramTitle)
	{
		WebDesktopApp.WS_Access.WS_Access2 p = new WebDesktopApp.WS_Access.WS_Access2();
		WebDesktopApp.WS_Access.WS_AccessSet ds = p.GetTSDSettings(ConfigurationID);

		this._lbSelectedGroups.Items.Clear();
		this.SelectedGroups.Clear();

		foreach (WebDesktopApp.WS_Access.WS_AccessSet.TSDViewSettingsRow row in ds.TSDViewSettings.Rows)
		{
			AddGroup(row.ControllerID,
				row.IsExternalCodeNull() ? row.ControllerID.ToString() : row.ExternalCode,
				 row.ProgressID.ToString(),
				 row.IsMaintenanceCodeNull() ? row.ProgressID.ToString() : row.MaintenanceCode,
				 "",
				 row.Direction == 1 ? "forward" : "backward",
				 row.Distance.ToString());
		}

		_upParamSelection.Update();

		//Set DiagramTitle
		_tbTitle.Text = DiagramTitle;
		_tbTitle_TextChanged(null, null);

		UpdateDiagram();

		// Skipped when the page was opened with a configurationId parameter.
		if (Request["configurationId"] == null)
		{
			// Encoded so the title can sit inside the single-quoted JavaScript literals below.
			string encodedTitle = HttpUtility.JavaScriptStringEncode(DiagramTitle);

			//rimuoviamo la lista delle favorites customactions e inseriamo la configurazione nella lista delle favorites
			string addConfigurationToFavoritesScript = @"
			var addConfigurationToFavorites = new Array('Add " + encodedTitle + " to Favorites',' - " + encodedTitle + @"','configurationId=" + ConfigurationID.ToString() + @"','favorites');
			customactions = new Array(addConfigurationToFavorites);		
		";

			//registriamo lo script di inizializzazione della finestra di navigazione
			ScriptManager.RegisterStartupScript(this, this.GetType(), "addConfigurationToFavorites", addConfigurationToFavoritesScript, true);
		}
	}

	protected void _btLoadConfiguration_Click(object sender, EventArgs e)
	{
		if (this._lbAvaiableConfigurations.SelectedIndex >= 0)
		{
			int configurationid = int.Parse(_lbAvaiableConfigurations.SelectedValue);
			LoadConfigurationById(configurationid, _lbAvaiableConfigurations.SelectedItem.Text);
		}
	}

	/// <summary>
	/// Refills the list for this user and clears the client's customactions. It uses the same
	/// script key as LoadConfigurationById, and ScriptManager ignores a second registration with
	/// the same type and key in one request, so whichever runs first decides the script.
	/// </summary>
	protected void LoadConfigurations()
	{
		this._lbAvaiableConfigurations.Items.Clear();

		//rimuoviamo la lista delle favorites customactions
		string addConfigurationToFavoritesScript = @"
			customactions = null;		
		";

		//registriamo lo script di inizializzazione della finestra di navigazione
		ScriptManager.RegisterStartupScript(this, this.GetType(), "addConfigurationToFavorites", addConfigurationToFavoritesScript, true);

		WebDesktopApp.WS_Access.WS_Access2 p = new WebDesktopApp.WS_Access.WS_Access2();
		foreach (DataRow dr in p.GetTSDConfigurations(this.UserID).Rows)
		{
			ListItem li = new ListItem(dr["Description"].ToString(), dr["ConfigurationID"].ToString());
			this._lbAvaiableConfigurations.Items.Add(li);
		}
	}

	/// <summary>
	/// Only suggests a distance in the text box: 300 for forward and 0 for backward.
	/// _btnGroupCmd_Click is what stores it.
	/// </summary>
	protected void _lbGroupDirection_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this._lbSelectedGroups.SelectedItem != null)
		{
			this._tbGroupDistance.Text = (this._lbGroupDirection.SelectedValue == "forward" ? this._defaultDistance : "0");
		}
	}

	/// <summary>
	/// Changes the Hashtable that is stored in SelectedGroups directly, so the new values are saved
	/// with the view state and no reassignment is needed.
	/// </summary>
	protected void _btnGroupCmd_Click(object sender, EventArgs e)
	{
		if (this._lbSelectedGroups.SelectedItem != null)
		{
			string key = this._lbSelectedGroups.SelectedValue;
			Hashtable item = (Hashtable)SelectedGroups[key];

			item["direction"] = this._lbGroupDirection.SelectedValue;
			item["distance"] = this._tbGroupDistance.Text;
		}
	}

	/// <summary>
	/// Copies the stored settings into the editors. The direction is always "forward" or
	/// "backward", which matches the list entries added in Page_Load.
	/// </summary>
	protected void _lbSelectedGroups_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this._lbSelectedGroups.SelectedItem != null)
		{
			string key = this._lbSelectedGroups.SelectedValue;
			Hashtable item = (Hashtable)SelectedGroups[key];

			this._lbGroupDirection.SelectedValue = item["direction"].ToString();
			this._tbGroupDistance.Text = item["distance"].ToString();
		}
	}

	protected void BuildPage()
	{
	}

	protected void _rbLiveOrPlayback_CheckedChanged(object sender, EventArgs e)
	{
		// Nothing is redrawn in playback here; a redraw happens only while live.
		if (!IsLive)
		{
			BuildPage();
			return;
		}

		UpdateDiagram();
	}

	/// <summary>
	/// Returns null when nothing has been stored in view state.
	/// </summary>
	protected WebDesktopApp.WS_TrafficData.WS_TrafficDataSet.GroupSessionsDataTable GroupSessionTable
	{
		get
		{
			WebDesktopApp.WS_TrafficData.WS_TrafficDataSet.GroupSessionsDataTable ret = null;
			if (ViewState["_dtGroupSessionTable"] != null)
			{
				ret = (WebDesktopApp.WS_TrafficData.WS_TrafficDataSet.GroupSessionsDataTable)ViewState["_dtGroupSessionTable"];
			}
			return ret;
		}
		set
		{
			ViewState["_dtGroupSessionTable"] = value;
		}
	}
	#endregion

	#region Methods
	/// <summary>
	/// A linear scan for an item whose value is exactly "controllerid;groupid".
	/// </summary>
	protected bool IsGroupSelected(string controllerid, string groupid)
	{
		bool ret = false;

		foreach (ListItem item in this._lbSelectedGroups.Items)
		{
			if (item.Value == (controllerid.ToString() + ";" + groupid))
			{
				ret = true;
				break;
			}
		}

		return ret;
	}

	/// <summary>
	/// Appends a list item and its settings under one unique key, so the list box and
	/// SelectedGroups stay paired. Hashtable.Add would throw on a duplicate key, and the trailer
	/// prevents that. The visible text is "[code] Description", using the controller id when the
	/// code is empty, and the tooltip is "[controller] Title".
	/// </summary>
	protected void AddGroup(int ControllerID, string tlcCode, string ProgessiveID, string Description, string Title, string Direction, string Distance)
	{
		string itemValue = ControllerID.ToString() + ";" + ProgessiveID;
		int trailer = 0;

		foreach (ListItem li in this._lbSelectedGroups.Items)
		{
			// The trailer is one more than the highest trailer among the matching items.
			// The first copy of a controller/group pair gets 0. Example: with "12;3;0" already
			// listed, the new value is "12;3;1".
			if (li.Value.StartsWith(itemValue + ";"))
			{
				// The text after the prefix is the trailer of an existing copy.
				trailer = Math.Max(trailer, int.Parse(li.Value.Substring(itemValue.Length + ";".Length)) + 1);
			}
		}

		itemValue += ";" + trailer.ToString();

		ListItem newItem = new ListItem("[" + (tlcCode.Length > 0 ? tlcCode : ControllerID.ToString()) + "] " + Description, itemValue);
		newItem.Attributes.Add("title", "[" + ControllerID.ToString() + "] " + Title);
		// Inserting at Count appends the item at the end of the list.
		this._lbSelectedGroups.Items.Insert(this._lbSelectedGroups.Items.Count, newItem);

		Hashtable item = new Hashtable();
		item.Add("direction", Direction);
		item.Add("distance", Distance);

		SelectedGroups.Add(itemValue, item);
	}

	public void _btnRemoveGroup_Click(object sender, EventArgs e)
	{
		if (this._lbSelectedGroups.SelectedItem != null)
		{
			ListItem item = this._lbSelectedGroups.SelectedItem;

			_lbSelectedGroups.Items.Remove(item);
			SelectedGroups.Remove(item.Value);

			_lbSelectedGroups.SelectedIndex = -1;
		}
	}

	/// <summary>
	/// Inserts before the first item with a larger numeric value, so equal values go after the
	/// existing ones, and it appends when no item is larger. Example: with values 10 and 30,
	/// inserting 20 puts it at index 1. Convert.ToInt32 throws on a non-numeric value.
	/// </summary>
	protected void AddSortedByValue(ListBox lbList, ListItem newItem)
	{
		int delayInMs = System.Convert.ToInt32(newItem.Value);

		for (int i = 0; i < lbList.Items.Count; i++)
		{
			if (System.Convert.ToInt32(lbList.Items[i].Value) > delayInMs)
			{
				lbList.Items.Insert(i, newItem);
				return;
			}
		}

		lbList.Items.Add(newItem);

	}

	/// <summary>
	/// Swaps the selected item with the one above it. Only the list order changes, and that order
	/// drives the diagram order and the way groups fall into intersections.
	/// </summary>
	public void _btnSelMoveUp_Click(object sender, EventArgs e)
	{
		int index = this._lbSelectedGroups.SelectedIndex;

		if (index > 0)
		{
			ListItem item0 = this._lbSelectedGroups.Items[index - 1];
			ListItem item1 = this._lbSelectedGroups.Items[index];

			_lbSelectedGroups.Items.Remove(item0);
			_lbSelectedGroups.Items.Remove(item1);

			_lbSelectedGroups.Items.Insert(index - 1, item1);
			_lbSelectedGroups.Items.Insert(index, item0);
		}
	}

	/// <summary>
	/// Swaps the selected item with the one below it; the last item stays in place.
	/// </summary>
	public void _btnSelMoveDown_Click(object sender, EventArgs e)
	{
		int index = this._lbSelectedGroups.SelectedIndex;

		if (this._lbSelectedGroups.SelectedItem != null & index < _lbSelectedGroups.Items.Count - 1)
		{
			ListItem item0 = this._lbSelectedGroups.Items[index];
			ListItem item1 = this._lbSelectedGroups.Items[index + 1];

			_lbSelectedGroups.Items.Remove(item0);
			_lbSelectedGroups.Items.Remove(item1);

			_lbSelectedGroups.Items.Insert(index, item1);
			_lbSelectedGroups.Items.Insert(index + 1, item0);
		}
	}

	public void _btnUpdate_Click(object sender, EventArgs e)
	{
		DateTime StartTime = DateTime.Now;
		if (!IsLive)
		{
			// Any text that does not match "yyyy-MM-dd HH:mm" throws a FormatException.
			StartTime = DateTime.ParseExact(_tbStartingFrom.Text, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
		}

		UpdateDiagram(IsLive, StartTime);
	}

	/// <summary>
	/// Each flag enables one button and chooses its image, adding "_off" to the name when disabled.
	/// The start and end buttons follow the rewind flag. The header panel is then refreshed so the
	/// changes reach the browser.
	/// </summary>
	private void setPlayerStatus(bool rew, bool stop, bool play, bool fwd)
	{
		string str = "./img/player/player_";

		this._btPlayerRev.Enabled = rew;
		this._btPlayerRev.ImageUrl = str + "rev" + (this._btPlayerRev.Enabled ? "" : "_off") + ".png";
		this._btPlayerStop.Enabled = stop;
		this._btPlayerStop.ImageUrl = str + "stop" + (this._btPlayerStop.Enabled ? "" : "_off") + ".png";
		this._btPlayerPlay.Enabled = play;
		this._btPlayerPlay.ImageUrl = str + "play" + (this._btPlayerPlay.Enabled ? "" : "_off") + ".png";
		this._btPlayerFwd.Enabled = fwd;
		this._btPlayerFwd.ImageUrl = str + "fwd" + (this._btPlayerFwd.Enabled ? "" : "_off") + ".png";
		this._btPlayerRevStart.Enabled = rew;
		this._btPlayerRevStart.ImageUrl = str + "start" + (this._btPlayerRev.Enabled ? "" : "_off") + ".png";
		this._btPlayerFwdEnd.Enabled = rew;
		this._btPlayerFwdEnd.ImageUrl = str + "end" + (this._btPlayerRev.Enabled ? "" : "_off") + ".png";
		this._upHeader.Update();
	}

	public void _btnNotifyFirstMessageArrived_Click(object sender, EventArgs e)
	{
		// Once the client reports its first live message, rewind and forward become usable, and
		// stop and play keep their current state.
		setPlayerStatus(true, _btPlayerStop.Enabled, _btPlayerPlay.Enabled, true);
	}

	public void _btnNotifyStop_Click(object sender, EventArgs e)
	{
		doPlayerCommand("Stop");
	}

	/// <summary>
	/// Live mode turns on on-the-fly generation and enables only Stop. Playback enables rewind,
	/// play and forward. int.Parse throws if the velocity box is not numeric.
	/// </summary>
	private void UpdateDiagram(bool Live, DateTime StartTime)
	{
		this._diagram.Clear();
		this._diagram.OnTheFlyGeneration = Live;

		if (Live)
		{
			setPlayerStatus(false, true, false, false);
		}
		else
		{
			setPlayerStatus(true, false, true, true);
		}

		DateTime EndTime = StartTime.AddMinutes(_ShowMinutes);

		//if not Live we prepare properly the data
		if (!Live)
		{
			EndTime = StartTime.AddMinutes(_ShowMinutes);
			_lTimeRange.Text = StartTime.ToString("G") + " - " + EndTime.ToString("G");
		}

		this._diagram.Velocity = int.Parse(_tbVelocityBound.Text);

		WebDesktopApp.WS_TrafficData.WS_TrafficData2 ws1 = new WebDesktopApp.WS_TrafficData.WS_TrafficData2();
		_pnButtons.Visible = (this._lbSelectedGroups.Items.Count > 0);

		if (_lbSelectedGroups.Items.Count > 0)
		{
			this._diagram.Visible = true;
			int PosCount = 0;
			SvgLibrary.CSVGIntersection CurrIntersection = null;
			foreach (ListItem item in this._lbSelectedGroups.Items)
			{
				string key = item.Value;
				Hashtable itemSettings = (Hashtable)SelectedGroups[key];
				int distance = 0;
				int.TryParse((String)itemSettings["distance"], out distance);
				string direction = (string)itemSettings["direction"];

				// A new intersection starts for a positive distance and for the first item at
				// distance 0. Later items with a distance of 0 or less, including unparsable text
				// that TryParse turns into 0, join the previous intersection. Example: distances
				// 0, 0, 300 give two intersections, the first holding two groups.
				if (distance > 0 || (distance == 0 && PosCount == 0))
				{
					CurrIntersection = this._diagram.GetNewIntersection();
					CurrIntersection.Distance = distance;
					this._diagram.AddIntersection(CurrIntersection);
				}

				SvgLibrary.CSVGLampGroup grp = new SvgLibrary.CSVGLampGroup();
				string[] values = key.Split(';');
				grp.Controller = int.Parse(values[0]);
				// Each controller is registered with the diagram only once, however many of its
				// groups are listed.
				if (!this._diagram.Controllers.Contains(grp.Controller))
				{
					this._diagram.AddController(grp.Controller);
				}
				// The label is cut to 15 characters, and the full text stays available as the
				// tooltip.
				grp.Description = StringUtils.TruncateString(item.Text, 15, true);
				grp.Tooltip = item.Text;
				grp.ID = int.Parse(values[1]);

				// Initialize signal status
				if (!this._diagram.OnTheFlyGeneration)
				{
					// In playback the query window is widened by 5 minutes on each side, so
					// 10:00–10:03 asks for 09:55–10:08 and includes states that began before the
					// visible range.
					foreach (string signalState in ws1.GetSignalStates(grp.Controller, grp.ID, StartTime.AddMinutes(-5), EndTime.AddMinutes(5)))
					{
						CommonLibrary.SignalStatus ss = new CommonLibrary.SignalStatus(signalState);
						grp.AddSignalStatus(ss._DateTime, ss._Status);
					}
				}

				// Direction code 1 is forward and anything else is 2, the same mapping used when
				// storing.
				this._diagram.AddGroupToIntersection(CurrIntersection, grp, direction == "forward" ? 1 : 2);
				PosCount++;
			}

			// Setup intervals
			this._diagram.StartTime = StartTime;
			this._diagram.EndTime = EndTime;

			// Only a live diagram starts on its own; exports are offered only for playback.
			this._diagram.Autostart = Live;
			this._diagram.UpdateDiagram();
			this._pnlToolbar.Visible = !this._diagram.OnTheFlyGeneration;
			this._pExportButtons.Visible = !Live;
			this._diagram.Visible = true;
			this._upTimeSpaceDiagram.Update();
		}
		else
		{
			this._pnlToolbar.Visible = false;
			this._diagram.Visible = false;
			this._upTimeSpaceDiagram.Update();
		}
	}


	protected void _btnExportPNG_Click(object sender, EventArgs e)
	{
	   _diagram.Export("png");        
	}

	protected void _btnExportPDF_Click(object sender, EventArgs e)
	{
		_diagram.Export("pdf");
	}

	/// <summary>
	/// The client puts the chosen signal group id in the hidden field before posting this button.
	/// Defaults alternate: after a forward group, the new one is backward at distance 0 in the same
	/// intersection; after a backward group, it is forward at 300 and starts a new intersection;
	/// the first group is forward at 0.
	/// </summary>
	protected void _btnAddGroup_Click(object sender, EventArgs e)
	{
		int SignalGroupId = System.Convert.ToInt32(_hSelectedGroup.Value);

		WebDesktopApp.WS_Topology.WS_Topology2 ws = new WebDesktopApp.WS_Topology.WS_Topology2();

		int ControllerId, ProgressiveId;
		string TlcCode, Description, MaintenanceCode;
		ws.GetSignalGroupDescription(SignalGroupId, out ControllerId, out TlcCode, out ProgressiveId, out Description, out MaintenanceCode);

		string strDefaultDirection = "forward";
		string strDefaultDistance = "0";
		if (_lbSelectedGroups.Items.Count > 0)
		{
			string key = _lbSelectedGroups.Items[_lbSelectedGroups.Items.Count - 1].Value;
			Hashtable item = (Hashtable)SelectedGroups[key];

			if ((string)item["direction"] == "forward")
			{
				strDefaultDirection = "backward";
				strDefaultDistance = "0";
			}
			else
			{
				strDefaultDirection = _defaultDirection;
				strDefaultDistance = _defaultDistance;
			}
		}
		else
		{
			strDefaultDirection = _defaultDirection;
			strDefaultDistance = "0";
		}

		// Example: id 3, description "North" and code "N3" give the label "3 'North'" and the
		// tooltip "3 'North' (N3)". Parts that are empty or repeat the previous value are left
		// out.
		string s1 = ProgressiveId.ToString();
		if (Description.Length > 0 && Description != ProgressiveId.ToString())
		{
			s1 += " '" + Description + "'";
		}
		string s2 = s1;
		if (MaintenanceCode.Length > 0 && MaintenanceCode != Description)
		{
			s2 += " (" + MaintenanceCode + ")";
		}

		AddGroup(ControllerId, TlcCode, ProgressiveId.ToString(), s1, s2, strDefaultDirection, strDefaultDistance);
		this._lbSelectedGroups.SelectedIndex = -1;
	}

	/// <summary>
	/// Collects the distinct controller ids from the SelectedGroups keys, growing the array by one
	/// for each new id. The order follows Hashtable enumeration, not the list order.
	/// </summary>
	protected int[] GetSelectedControllers()
	{
		int[] Ids = new int[0];
		int i = 0;
		foreach (string key in SelectedGroups.Keys)
		{
			int Id = System.Convert.ToInt32(key.Split(';')[0]);
			bool found = false;
			for (i = 0; i < Ids.Length && !found; i++)
			{
				if (Ids[i] == Id)
				{
					found = true;
				}
			}
			if (!found)
			{
				int[] tempIds = new int[Ids.Length + 1];
				if (Ids.Length != 0)
				{
					Ids.CopyTo(tempIds, 0);
				}
				tempIds[Ids.Length] = Id;
				Ids = tempIds;
			}
		}

		return Ids;
	}

	public void SetStartTimeBasedOnTheLastMessageTime(bool f, bool r)
	{
		// Parsed with the current culture. With f true the gap is subtracted: a last message at
		// 10:05 with a 3-minute window and a 30-second gap gives 10:01:30, and moveNext then
		// shifts that to 10:02.
		DateTime LastMessageTime = DateTime.Parse(_CurrentTimeStampField.Text);
		this._diagram.StartTime = LastMessageTime.AddMinutes(-this._ShowMinutes).AddSeconds(f ? -_SecondsGap : _SecondsGap);
	}
	#endregion

	/// <summary>
	/// Shifts the diagram's start by the gap in either direction and redraws in playback mode from
	/// that new start.
	/// </summary>
	protected void movePrevious()
	{
		this._diagram.StartTime = this._diagram.StartTime.AddSeconds(-_SecondsGap);
		UpdateDiagram(false, this._diagram.StartTime);
	}

	protected void moveNext()
	{
		this._diagram.StartTime = this._diagram.StartTime.AddSeconds(_SecondsGap);
		UpdateDiagram(false, this._diagram.StartTime);
	}

	public void _btnPlayer_Click(object sender, EventArgs e)
	{
		// The image button's CommandArgument names the player action.
		doPlayerCommand(((ImageButton)sender).CommandArgument);
	}


	#region "Player Function"

	/// <summary>
	/// Forward and Rewind step 30 seconds; ForwardEnd and RewindStart step 60. If the diagram was
	/// still live, the start is first anchored to the last message time; OnTheFlyGeneration is read
	/// before the move, because the playback redraw turns it off. Play switches back to live and
	/// redraws. Stop only changes the buttons and autostart, and an unknown command does nothing.
	/// </summary>
	public void doPlayerCommand(string command)
	{
		switch (command)
		{
			case "Forward":
				_SecondsGap = 30;
				this.IsLive = false;
				this._diagram.Autostart = false;
				if (this._diagram.OnTheFlyGeneration)
				{
					SetStartTimeBasedOnTheLastMessageTime(true, false);
				}
				moveNext();
				break;
			case "ForwardEnd":
				_SecondsGap = 60;
				this.IsLive = false;
				this._diagram.Autostart = false;
				if (this._diagram.OnTheFlyGeneration)
				{
					SetStartTimeBasedOnTheLastMessageTime(true, false);
				}
				moveNext();
				break;
			case "Stop":
				setPlayerStatus(this._btPlayerRev.Enabled, false, true, this._btPlayerFwd.Enabled);
				this._diagram.Autostart = false;
				break;
			case "Play":
				setPlayerStatus(this._btPlayerRev.Enabled, true, false, this._btPlayerFwd.Enabled);
				this._diagram.Autostart = true;
				this._diagram.OnTheFlyGeneration = true;
				this.IsLive = true;
				this._pExportButtons.Visible = false;
				_rbLiveOrPlayback_CheckedChanged(null, new EventArgs());
				UpdateDiagram(this.IsLive);
				break;
			case "Rewind":
				_SecondsGap = 30;
				this.IsLive = false;
				this._diagram.Autostart = false;
				if (this._diagram.OnTheFlyGeneration)
				{
					SetStartTimeBasedOnTheLastMessageTime(false, true);
				}
				movePrevious();
				break;
			case "RewindStart":
				_SecondsGap = 60;
				this.IsLive = false;
				this._diagram.Autostart = false;
				if (this._diagram.OnTheFlyGeneration)
				{
					SetStartTimeBasedOnTheLastMessageTime(false, true);
				}
				movePrevious();
				break;
		}
	} 

	/// <summary>
	/// A page method the client can call; it returns the session value, or "-1" when that value is
	/// missing or empty.
	/// </summary>
	[System.Web.Services.WebMethod()]
	public static string GetSendMailOK()
	{

		if (HttpContext.Current.Session["SendMailOK"] != null && !HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
		{
			return HttpContext.Current.Session["SendMailOK"].ToString();
		}
		else
		{
			return "-1";
		}
	}

	#endregion
}

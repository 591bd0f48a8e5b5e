/*
 * Renders the junction view for one intersection. On first load it reads the query string to get
 * an intersection id and a controller id, checks the session user's area rights, lays out the Ext
 * regions and tabs, and builds the content from topology web services. BuildContent keeps the
 * intersection's controller ids in session, fills the controller list box, builds the group status
 * diagram for the chosen controller and writes a per-session SVG background file. Client scripts
 * then call the static page methods. ObjectAdded, ObjectMoved and ObjectRemoved record edits in
 * the session "ModifiedObjects" list, and StoreConfiguration sends that list to the topology
 * service. Other page methods return live status, adapter lists and recent events. The edit
 * methods depend on session values set during page setup: the list created in InitPage and the
 * intersection id stored by BuildPage.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using WS_Access = WebDesktopApp.WS_Access;
using WS_Configuration = WebDesktopApp.WS_Configuration;
using WS_Status = WebDesktopApp.WS_Status;
using WS_Topology = WebDesktopApp.WS_Topology;

public class IntersectionMap : OMNIAPage
{
	protected System.Web.UI.UpdatePanel UpdatePanel1;
	protected System.Web.UI.WebControls.Panel PanelToolbarMenu;
	protected Controls_AppletCtrl _applet;
	protected System.Web.UI.HtmlControls.HtmlGenericControl wrapper;
	protected Controls_ToolTip pnTooltip;
	protected Controls_PopupPanel pnChangeBackground;
	protected Controls_PopupPanel pnAddObject;
	protected Controls_PopupPanel pnMoveObject;
	protected Controls_PopupPanel UserCommandsPanel;
	protected Controls_PopupPanel pnLampCommand;
	protected Controls_ObjectTree _treeObject;
	protected System.Web.UI.WebControls.ListBox cbChangeController;
	protected Controls_SVGGroupStatusDiagram _groupDiagram;
	protected Controls_WestPanel _westPanel;
	protected Controls_EventViewer _eventPanel;

	/// <summary>
	/// Relative path of the SVG file written by BuildSvgBackground. The backing field is not kept
	/// in view state, so the path is empty on any request where that method has not run.
	/// </summary>
	public string strSvgFilename
	{
		get
		{
			return _strSvgFilename;
		}
	}
	private string _strSvgFilename = string.Empty;
	/// <summary>
	/// Kept in view state so the value set by ParseQueryString on first load survives postbacks
	/// such as the controller list change. Returns -1 when nothing has been stored.
	/// </summary>
	public int ControllerId
	{
		get
		{
			int controllerId;

			if (ViewState["ControllerId"] == null)
			{
				controllerId = -1;
			}
			else
			{
				controllerId = (int)ViewState["ControllerId"];
			}

			return controllerId;
		}
		set
		{
			ViewState["ControllerId"] = value;
		}
	}

	/// <summary>
	/// Static limits used by GetEventsTable and shared by all requests. The first caps how many
	/// events become rows, and the second is passed as the window argument to IntersectionEvents.
	/// </summary>
	private static int _maxMessages = 50;
	private static int _maxTimeWindow = 120;

	/// <summary>
	/// Read back through Convert.ToInt32, so any numeric value in view state works. -1 means
	/// nothing was parsed, and BuildPage then builds nothing.
	/// </summary>
	public int IntersectionId
	{
		get
		{
			if (ViewState["_IntersectionId"] == null)
				return -1;

			return Convert.ToInt32(ViewState["_IntersectionId"]);
		}
		set
		{
			ViewState["_IntersectionId"] = value;
		}
	}

	#region Init

	/// <summary>
	/// All setup runs only on the first request. Postbacks such as the controller list change rely
	/// on the view state and session values set here. The outside check comes after InitPage, so
	/// hiding the west panel and tooltip toolbar overrides the visibility InitPage and BuildPage
	/// set. The intersectionId script is registered after InitPage, so it carries the parsed id.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			ScriptManager.RegisterClientScriptBlock(this, GetType(), "script1", getInitScript(), true);
			InitPage();
			if (OmniaFromOutside())
			{
				this.Layout.WestRegion.Visible = false;
				_westPanel.Visible = false;
				pnTooltip.ShowToolbar = false;
			}

			ScriptManager.RegisterStartupScript(this, GetType(), "scriptVars", "var intersectionId = " + IntersectionId.ToString() + ";", true);
			ScriptManager.RegisterStartupScript(this, GetType(), "scriptWS", GetWSscripts(), true);
		}
	}

	/// <summary>
	/// Exposes the master page's server address as a quoted string and its WS port as a bare
	/// number, both as global client variables.
	/// </summary>
	string GetWSscripts()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("var _serverIP = '" + ((OMNIA)Master).ServerIpAddress + "';");
		sb.Append("var _serverWSport = " + ((OMNIA)Master).ServerWSPort.ToString() + ";");

		return sb.ToString();
	}

	/// <summary>
	/// Returns client functions that ask for confirmation and then call the GenerateDefaultLamps
	/// page method. An empty string response shows the success box, and any other response is
	/// passed to the failure box as the failing controller id. Resource texts go through
	/// Util.ToJSString because they are placed inside single-quoted script literals.
	/// </summary>
	private string getInitScript()
	{
		return @"
								
				function OnLampsGenerationCompleted(){
						Ext.MessageBox.show({
							 title:'" + Util.ToJSString(GetGlobalResourceObject("WebResources", "SystemConfiguration").ToString()) + @"',
							 msg: '" + Util.ToJSString(GetGlobalResourceObject("WebResources", "LampsGenerationFinished").ToString()) + @"',
							 buttons: Ext.MessageBox.OK,
							 icon: Ext.MessageBox.INFO
						});
				}				
				function OnLampsGenerationFailed(controllerId){
						Ext.MessageBox.show({
							 title:'" + Util.ToJSString(GetGlobalResourceObject("WebResources", "SystemConfiguration").ToString()) + @"',
							 msg: '" + Util.ToJSString(GetGlobalResourceObject("WebResources", "LampsGenerationFailed").ToString()) + @"',
							 buttons: Ext.MessageBox.OK,
							 icon: Ext.MessageBox.ERROR
						});
				}

                function AskDefaulLampsGeneration(){
						Ext.MessageBox.show({
							 title:'" + Util.ToJSString(GetGlobalResourceObject("WebResources", "SystemConfiguration").ToString()) + @"',
							 msg: '" + Util.ToJSString(GetGlobalResourceObject("WebResources", "AreYouSureGenerateDefaultLamps").ToString()) + @"',
							 buttons: Ext.MessageBox.OKCANCEL,
							 fn: function(response){
								if (response=='ok'){
									//raiseAsyncPostback(_btnGenerateDefaultLamps);
                                    PageMethods.GenerateDefaultLamps(
                                        function (response, scope) {
                                            if(response == '')
                                            {
                                                OnLampsGenerationCompleted();
                                            }
                                            else
                                            {
                                                OnLampsGenerationFailed(response);
                                            }
                                        },
                                        function (error, scope) {
                                        },
                                    this);
								}
							 },
							 icon: Ext.MessageBox.WARNING
					 });
				}
				";
	}

	/// <summary>
	/// Generates default lamps for each controller id that BuildContent stored in session, in list
	/// order. It stops at the first controller the service reports as failed and returns that id as
	/// text; controllers processed before it keep their result. It returns an empty string when
	/// every call succeeds or the list is empty. WebMethod(true) enables session state, which the
	/// Controllers property reads.
	/// </summary>
	[System.Web.Services.WebMethod(true)]
	public static string GenerateDefaultLamps()
	{
		WS_Topology.WS_Topology2 ws_Topology = new WS_Topology.WS_Topology2();

		foreach (int controller_id in Controllers)
		{
			if (!ws_Topology.GenerateDefaultLampsForController(controller_id))
			{
				return controller_id.ToString();
			}
		}

		return "";
	}

	private void InitPage()
	{
		pnTooltip.DisplayAfter = 1000;

		// Center and South panel. Initial Status: Hidden
		Layout.CenterRegion.AutoScroll = false;
		// The south region starts collapsed, with the "show events" title.
		Layout.NorthRegion.Visible = true;
		Layout.SouthRegion.Visible = true;
		Layout.SouthRegion.Collapsed = true;
		Layout.SouthRegion.Title = GetGlobalResourceObject("MenuResources", "ShowEventTable").ToString();
		Layout.WestRegion.Visible = true;

		//set EastRegion
		Layout.EastRegion.Visible = true;
		Layout.EastRegion.Collapsed = false;
		Layout.EastRegion.Width = 320;
		Layout.EastRegion.Title = GetGlobalResourceObject("WebResources", "ViewLabel").ToString();
		Layout.EastRegion.AutoScroll = false;


		//ADD TABS
		ExtTabPanel tabContainer = new ExtTabPanel();
		tabContainer.ID = "tab";
		ExtTab Tab1 = new ExtTab("diagramBoxDiv");
		Tab1.Title = GetGlobalResourceObject("MenuResources", "GroupDiagramLabel").ToString();
		tabContainer.AddComponent(Tab1);
		ExtTab Tab2 = new ExtTab("ObjectsTreeDiv");
		Tab2.Title = GetGlobalResourceObject("WebResources", "ObjectsTreeLabel").ToString();
		tabContainer.AddComponent(Tab2);
		ExtTab Tab3 = new ExtTab("SCATSPhasesDiv");
		Tab3.Title = GetGlobalResourceObject("SCATSPhases", "SCATSPhasesLabel").ToString();
		tabContainer.AddComponent(Tab3);
		Layout.EastRegion.AddComponent(tabContainer);
		//END TABS

		_applet.Arguments = Request["tabid"];

		ClientScript.RegisterClientScriptInclude(this.GetType(), "i18nIntersectionMapToolbar", "JavaScriptHandler.ashx?fileId=i18nIntersectionMapToolbar.js");
		ClientScript.RegisterClientScriptInclude(this.GetType(), "IntersectionMap", "Scripts/IntersectionMap.js");
		ClientScript.RegisterClientScriptInclude(this.GetType(), "IntersectionMapToolbar", "Scripts/IntersectionMapToolbar.js");
		ClientScript.RegisterClientScriptInclude(this.GetType(), "LampCommands", "Scripts/LampCommands.js");

		// Startup script that begins status polling and installs the unload handler; see
		// OnLoadClientScript.
		ClientScript.RegisterStartupScript(this.GetType(), "OnLoadClientScript", OnLoadClientScript(), true);

		// True only when the UIVersion app setting converts to 2. A missing setting converts to 0,
		// so the plain notAllowed.aspx page is used. The flag only chooses between the two
		// redirect page names.
		var UIVersion = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]) == 2;
		// Parse querystring
		if (!ParseQueryString())
			Response.Redirect("notAllowed" + (UIVersion ? "Page" : "") + ".aspx?functionCode=" + GetPageAccessFunctionCode());

		// Determine whether the user has access to this intersection
		WS_Configuration.WS_Configuration ws_Configuration = new WS_Configuration.WS_Configuration();
		// AreaID is taken from the last row returned. With no rows the area id stays -1, and the
		// rights check below is made against -1.
		System.Data.DataTable _intersectionData = ws_Configuration.GetIntersectionArea(IntersectionId);
		int _iAreaId = -1;
		foreach (System.Data.DataRow row in _intersectionData.Rows)
		{
			_iAreaId = (int)row["AreaID"];
		}
		// View access is checked against the system object type for the intersection's area. Users
		// without it are redirected with this page's function code.
		if (!OmniaUserRights.GetRightsFromSession(Session).UserCan("JUNCTIONVIEW_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, _iAreaId))
		{
			Response.Redirect("notAllowed" + (UIVersion ? "Page" : "") + ".aspx?functionCode=" + GetPageAccessFunctionCode());
		}

		// Determines whether the user can or cannot edit
		if (!OmniaUserRights.GetRightsFromSession(Session).UserCan("JUNCTIONVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM, _iAreaId))
		{
			// Users who may view but not edit lose the toolbar menu. The SVG drag support in
			// BuildSvgBackground is gated separately by UserCanEdit.
			PanelToolbarMenu.Visible = false;
		}

		OMNIA mas = (OMNIA)Master;

		((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

		// The applet receives the same server address and ports that GetWSscripts exposes to
		// client scripts.
		this._applet.ServerIpAddress = mas.ServerIpAddress;
		this._applet.ServerTcpPort = mas.ServerTcpPort;
		this._applet.ServerWSPort = mas.ServerWSPort;

		ForwardPageMethodsToChildControls = true;

		// BuildPage runs only on a first request, after the rights checks have passed.
		if (!IsPostBack)
			BuildPage();

		// A fresh list replaces any earlier one, so edits recorded in this session by an earlier
		// load of the page are dropped. ObjectAdded, ObjectMoved and StoreConfiguration cast and
		// use this entry directly.
		Session["ModifiedObjects"] = new ArrayList();
	}

	/// <summary>
	/// Function code appended to the notAllowed redirect URLs in InitPage.
	/// </summary>
	public override string GetPageAccessFunctionCode()
	{
		return "JUNCTIONVIEW_ACCESS";
	}

	/// <summary>
	/// Returns at once when IntersectionId is -1. Otherwise it copies the id into session, because
	/// static page methods cannot read view state. It then sets up the west panel with the user's
	/// edit right, points the object tree at the intersection and builds the map content.
	/// </summary>
	private void BuildPage()
	{
		int intersectionId = IntersectionId;
		if (intersectionId == -1)
			return;

		Session["_iIntersectionId"] = intersectionId;

		this.Layout.WestRegion.TitleBar = false;
		this.Layout.WestRegion.AutoScroll = false;
		this.Layout.WestRegion.Visible = true;
		this.Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
		_westPanel.BuildDefaultActions(this, OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("JUNCTIONVIEW"));

		_treeObject.IntersectionId = intersectionId;

		BuildContent(intersectionId);
	}
	#endregion

	#region Controllers

	/// <summary>
	/// Session-backed list of the current intersection's controller ids. It is created empty on
	/// first read, so callers never get null. Being static and read through HttpContext.Current, it
	/// is reachable from page methods, and every use of this property in one session shares the
	/// same list.
	/// </summary>
	public static ArrayList Controllers
	{
		get
		{
			ArrayList list = (ArrayList)HttpContext.Current.Session["IntersectionControllers"];
			if (list == null)
			{
				list = new ArrayList();
				HttpContext.Current.Session["IntersectionControllers"] = list;
			}

			return list;
		}
		set
		{
			HttpContext.Current.Session["IntersectionControllers"] = value;
		}
	}
	/// <summary>
	/// Appends the id without checking for duplicates. BuildContent clears the list before it
	/// refills it.
	/// </summary>
	public void AddController(int controllerId)
	{
		Controllers.Add(controllerId);
	}

	#endregion Controllers

	#region Basic Content

	/// <summary>
	/// Rebuilds the session controller list and the controller list box. It builds the group
	/// diagram for ControllerId from that controller's objects and renders one SVG background from
	/// the objects of every controller.
	/// </summary>
	private void BuildContent(int intersectionId)
	{
		cbChangeController.Items.Clear();

		var w = new WS_Topology.WS_Topology2();

		// Cleared before the refill so the list holds only this intersection's controllers.
		Controllers.Clear();

		var controllers = w.GetControllersFromIntersectionRoadsideUnit(intersectionId);
		ArrayList allObjects = new ArrayList();

		// The first pass registers every controller id before any diagram is built.
		// BuildGroupStatusDiagram adds every id in Controllers to the diagram, so the list must be
		// complete first.
		for (var i = 0; i < controllers.Length; i++)
		{
			CommonLibrary.Controller ctrl = (CommonLibrary.Controller)CommonLibrary.OmniaUIObject.CreateObject(controllers[i]);

			int controllerId = ctrl.GetObjectId();
			AddController(controllerId);
		}

		// The second pass recreates each controller object, fetches its object list and collects
		// objects for the map.
		for (var i = 0; i < controllers.Length; i++)
		{
			CommonLibrary.Controller ctrl = (CommonLibrary.Controller)CommonLibrary.OmniaUIObject.CreateObject(controllers[i]);

			int controllerId = ctrl.GetObjectId();
			string controllerDescription = ctrl.ExtendedDescription;

			string[] objectList = w.GetControllerObjectList(controllerId);

			CommonLibrary.OmniaUIObject[] OmniaObjects = new CommonLibrary.OmniaUIObject[objectList.Length];

			for (int j = 0; j < objectList.Length; j++)
			{
				CommonLibrary.OmniaUIObject omniaObject = CommonLibrary.OmniaUIObject.CreateObject(objectList[j]);

				OmniaObjects[j] = omniaObject;

				// A roadside unit can appear in more than one controller's object list. A unit
				// whose ToString text matches an object already collected is skipped, so it is
				// drawn once. Objects of other types are added every time they appear.
				bool addObject = true;
				if (omniaObject is CommonLibrary.RoadsideUnit)
				{
					for (int k = 0; k < allObjects.Count; k++)
					{
						if (allObjects[k].ToString() == omniaObject.ToString())
						{
							addObject = false;
						}
					}
				}

				if (addObject)
				{
					allObjects.Add(omniaObject);
				}
			}
			// Ids are compared as text. Only the controller chosen by ParseQueryString gets a
			// diagram here. If none of the listed controllers matches, no diagram is built on this
			// load.
			if (controllerId.ToString() == ControllerId.ToString())
			{
				BuildGroupStatusDiagram(ControllerId, OmniaObjects);
			}
			cbChangeController.Items.Add(new System.Web.UI.WebControls.ListItem(controllerDescription, controllerId.ToString()));

		}

		BuildSvgBackground((CommonLibrary.OmniaUIObject[])allObjects.ToArray(typeof(CommonLibrary.OmniaUIObject)), intersectionId);

		// Hide controller combo if only one controller is present in the area
		if (cbChangeController.Items.Count > 1)
		{
			// Preselects the entry whose value matches ControllerId. If there is a single entry,
			// the box is hidden instead.
			foreach (System.Web.UI.WebControls.ListItem item in cbChangeController.Items)
			{
				if (item.Value == ControllerId.ToString())
				{
					item.Selected = true;
				}
			}
		}
		else
		{
			cbChangeController.Visible = false;
		}

		// The client change handler only shows a wait dialog. The server rebuild happens in
		// cbChangeController_SelectedIndexChanged, and the diagram's ActionAfterLoad closes the
		// dialog.
		cbChangeController.Attributes["onchange"] = getDialogCommand();
	}
	protected string getDialogCommand()
	{
		return "showWaitDialog('Loading diagram...','" + Util.ToJSString(GetGlobalResourceObject("WebResources", "PleaseWaitLabel").ToString()) + @"','sgd-medium-small');";
	}
	/// <summary>
	/// Rebuilds only the group diagram for the selected controller, whose list value is the id text
	/// written by BuildContent. ControllerId in view state and the SVG map stay unchanged.
	/// </summary>
	protected void cbChangeController_SelectedIndexChanged(object sender, EventArgs e)
	{
		WS_Topology.WS_Topology2 ws_Topology = new WS_Topology.WS_Topology2();

		int controllerId = int.Parse((cbChangeController.SelectedItem.Value.ToString()));

		string[] objectList = ws_Topology.GetControllerObjectList(controllerId);

		CommonLibrary.OmniaUIObject[] OmniaObjects = new CommonLibrary.OmniaUIObject[objectList.Length];

		for (int i = 0; i < objectList.Length; i++)
		{
			CommonLibrary.OmniaUIObject omniaObject = CommonLibrary.OmniaUIObject.CreateObject(objectList[i]);

			OmniaObjects[i] = omniaObject;
		}

		BuildGroupStatusDiagram(controllerId, OmniaObjects);
	}

	/// <summary>
	/// Fetches background geometry and color by intersection id and applies the user's saved view
	/// box and zoom when a settings row exists. It generates the SVG from the given objects, with
	/// drag support for users who may edit, and writes it to a temp file whose path strSvgFilename
	/// exposes.
	/// </summary>
	protected void BuildSvgBackground(CommonLibrary.OmniaUIObject[] vObjects, int intersectionId)
	{
		var wsTopology = new WS_Topology.WS_Topology2();
		WS_Topology.WS_GetControllerBackgroundFileResponse background = wsTopology.GetControllerBackgroundFile(intersectionId);
		this.wrapper.Style.Add("background-color", background._sBackgroundColor);

		var wsAccess = new WS_Access.WS_Access2();
		var userSettings = wsAccess.GetUserJunctionViewSettings(UserID, intersectionId);
		var svgIntf = new SvgLibrary.CSvgInterface();
		// Only the first settings row is used. With no rows, CSvgInterface keeps its own initial
		// view values.
		if (userSettings.Rows.Count > 0)
		{
			svgIntf._strInitialJunctionViewbox = ((WS_Access.OMNIA_workDataSet.GetUserJunctionViewSettingsRow)userSettings.Rows[0]).junctionViewBox;
			svgIntf._iInitialJunctionViewZoomPos = ((WS_Access.OMNIA_workDataSet.GetUserJunctionViewSettingsRow)userSettings.Rows[0]).junctionZoomPos;
		}
		string strFilename = this.Server.MapPath(".") + ("\\SvgBackgrounds\\" + background._strSvgBackground);
		svgIntf.SvgControllerBackground(vObjects, strFilename, background._iBackgroundLeft, background._iBackgroundTop, background._iBackgroundWidth,
			background._iBackgroundHeight, background._sBackgroundColor);
		if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("JUNCTIONVIEW"))
		{
			svgIntf.AddDragFunctionality();
		}
		var svgDoc = svgIntf.GetSVG();

		// Move-step bounds kept in session. The maximum is a tenth of the background width,
		// rounded up.
		Session["MoveStepMin"] = 0;

		// A width of 0 is replaced by 1 before dividing. Example: width 1230 gives 1230 / 10 =
		// 123, so MoveStepMax is 123. Any result below 1 is raised to 1 on the next line.
		int stepMax = decimal.ToInt32(decimal.Ceiling((decimal)((background._iBackgroundWidth == 0 ? 1 : background._iBackgroundWidth) / 10)));

		Session["MoveStepMax"] = stepMax > 0 ? stepMax : 1;

		// Session id plus a millisecond timestamp keeps files from different sessions and
		// successive loads apart.
		_strSvgFilename = "temp/" + Session.SessionID + "_" + DateTime.Now.ToString("yyMMdd_HHmmssfff") + ".svg";
		var sw = new System.IO.StreamWriter(Server.MapPath(_strSvgFilename));
		// Relative "../" references in the SVG text are replaced with ResolveUrl(".") before the
		// text is written.
		sw.Write(svgDoc.OuterXml.Replace("../", ResolveUrl(".")));
		sw.Close();
	}

	/// <summary>
	/// Collects the distinct positive signal group ids referenced by Lamp objects, in first-seen
	/// order, and matches each to the SignalGroup object with that objectId. It then rebuilds the
	/// diagram control with those groups for the given controller. Types are matched by class name,
	/// not by inheritance.
	/// </summary>
	protected void BuildGroupStatusDiagram(int controllerId, CommonLibrary.OmniaUIObject[] vOmniaObjects)
	{
		int i;
		int j;
		int groupsTmpCounter;
		// Sized to the object count, which bounds the number of distinct ids because each id comes
		// from a different lamp.
		int[] signalGroupIds = new int[vOmniaObjects.Length];
		bool bAdd = false;

		groupsTmpCounter = 0;

		// Determines the group list by visiting the signalGroupIds on lamp objects.
		for (i = 0; i < vOmniaObjects.Length; i++)
		{
			if (vOmniaObjects[i].GetType().Name == "Lamp")
			{
				CommonLibrary.Lamp _lamp = ((CommonLibrary.Lamp)vOmniaObjects[i]);
				if (_lamp._iSignalGroupId > 0)
				{
					// Here bAdd means the id has already been seen, and only unseen ids are
					// appended. Example: lamps with groups 3, 5, 3 and 0 give {3, 5} and
					// groupsTmpCounter 2; 0 is skipped as not positive.
					bAdd = false;
					for (j = 0; j < groupsTmpCounter; j++)
					{
						if (signalGroupIds[j] == _lamp._iSignalGroupId)
							bAdd = true;
					}

					if (!bAdd)
						signalGroupIds[groupsTmpCounter++] = _lamp._iSignalGroupId;
				}
			}
		}

		// Based on the group list, we look for the corresponding group object and
		// append it to the groups list.
		CommonLibrary.SignalGroup[] signalGroups = new CommonLibrary.SignalGroup[groupsTmpCounter];
		// Setting j to the length ends the inner scan at the first match. An id with no matching
		// SignalGroup leaves its slot null.
		for (i = 0; i < groupsTmpCounter; i++)
		{
			for (j = 0; j < vOmniaObjects.Length; j++)
			{
				if (vOmniaObjects[j].GetType().Name == "SignalGroup")
				{
					CommonLibrary.SignalGroup group = (CommonLibrary.SignalGroup)vOmniaObjects[j];
					if (group.objectId == signalGroupIds[i])
					{
						signalGroups[i] = group;
						j = vOmniaObjects.Length;
					}
				}
			}
		}

		_groupDiagram.Clear();

		// Closes the wait dialog that the list box change handler opened.
		_groupDiagram.ActionAfterLoad = "Ext.MessageBox.hide();";

		// The diagram length comes from the diagramDefaultLength app setting. A missing setting
		// converts to 0.
		_groupDiagram._diagramLength = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["diagramDefaultLength"]);

		// Every controller of the intersection is registered, not only controllerId.
		foreach (int k in Controllers)
		{
			_groupDiagram.AddController(k);
		}

		_groupDiagram.SmallDimensions = true;

		// With no groups the diagram is hidden and UpdateDiagram is skipped. Clear and the
		// controller registration have already run.
		if (signalGroups.Length == 0)
		{
			_groupDiagram.Visible = false;
			return;
		}

		for (i = 0; i < signalGroups.Length; i++)
		{
			CommonLibrary.SignalGroup sg = signalGroups[i];
			SvgLibrary.CSVGLampGroup lampGroup = new SvgLibrary.CSVGLampGroup();
			// The diagram group id is the group's _iProgressId, not its objectId. Each group is
			// tied to the controller passed in.
			lampGroup.ID = sg._iProgressId;
			lampGroup.Controller = controllerId;

			// The label is the short description cut by TruncateString to 11. The full long
			// description becomes the tooltip.
			lampGroup.Description = StringUtils.TruncateString(sg.getShortDescription(),11, true);
			
			lampGroup.Tooltip = sg.getLongDescription();

			_groupDiagram.AddGroup(lampGroup);
		}

		_groupDiagram.UpdateDiagram();
	}

	#endregion

	#region Private methods

	/// <summary>
	/// Both "object" and "id" must be present. "intersection", in any letter case, looks up its
	/// controller. "controller" looks up its first intersection. Any other type returns false, and
	/// InitPage redirects. A non-numeric id makes int.Parse throw instead of returning false.
	/// </summary>
	private bool ParseQueryString()
	{
		string objectType = string.Empty;

		if (Request.QueryString["object"] == null)
			return false;

		objectType = Request.QueryString["object"];

		if (Request.QueryString["id"] == null)
			return false;

		int objectId = int.Parse(Request.QueryString["id"]);

		switch (objectType.ToLower())
		{
			case "intersection":
				ControllerId = GetControllerFromIntersection(objectId);
				IntersectionId = objectId;
				return true;
			case "controller":
				ControllerId = objectId;
				IntersectionId = GetIntersectionFromController(objectId);
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// The proxy is disposed by the using block after the single lookup.
	/// </summary>
	private int GetControllerFromIntersection(int intersectionId)
	{
		using (WS_Topology.WS_Topology2 ws_Topology = new WS_Topology.WS_Topology2())
		{
			return ws_Topology.GetControllerFromIntersection(intersectionId);
		}
	}

	/// <summary>
	/// Returns the first intersection the service lists for the controller, or 0 when it lists
	/// none. Since 0 is not the -1 sentinel, BuildPage still goes ahead.
	/// </summary>
	private int GetIntersectionFromController(int controllerId)
	{
		WS_Topology.WS_Topology2 ws_Topology = new WS_Topology.WS_Topology2();
		int[] intersectionIds = ws_Topology.GetIntersectionsFromController(controllerId);

		if (intersectionIds.Length == 0)
			return 0;
		else
			return intersectionIds[0];
	}

	/// <summary>
	/// Calls manageStatusCheck once after 10000 ms, sets the localized delete confirmation text in
	/// _strAskDelete, and installs the unload handler.
	/// </summary>
	protected string OnLoadClientScript()
	{
		return @"
			setTimeout('manageStatusCheck();',10000);
			_strAskDelete = '" + Util.ToJSString(GetGlobalResourceObject("WebResources", "AreYouSureToDeleteThisObject").ToString()) + @"';
			window.onbeforeunload = onBeforeUnloadJunctionView;
            ";
	}

	#endregion Private methods

	#region WebMethods

	/// <summary>
	/// Record layout used by the edit methods and StoreConfiguration: 0 client id, 1 type, 2 x, 3
	/// y, 4 width, 5 height, 6 rotation, 7 url, 8 deleted marker ("" or "deleted").
	/// </summary>
	private static object[] GetNewObject()
	{
		return new object[9];
	}

	/// <summary>
	/// Loads all UI symbols, then sends every record in ModifiedObjects to the topology service for
	/// the intersection id stored in session. Each object's url is matched to a symbol id. Every
	/// record is attempted even after a failed call. If any call returned false, a single exception
	/// is thrown after the loop.
	/// </summary>
	[System.Web.Services.WebMethod(true)]
	public static void StoreConfiguration()
	{
		// Retrieve all symbols from database
		ArrayList Symbols = new ArrayList();
		WS_Topology.WS_Topology2 ws_topology = new WS_Topology.WS_Topology2();
		string[] temp = ws_topology.GetUISymbols("");

		for (int index = 0; index < temp.Length; index++)
		{
			CommonLibrary.Symbol new_symbol = (CommonLibrary.Symbol)CommonLibrary.Symbol.CreateObject(temp[index]);

			Symbols.Add(new_symbol);
		}

		bool result = true;

		ArrayList modified = (ArrayList)HttpContext.Current.Session["ModifiedObjects"];

		foreach (object[] element in modified)
		{
			// The numeric id is the text after the first underscore of the client id. Example:
			// "lamp_42" gives 42. An id without an underscore makes the [1] index throw.
			int id = int.Parse(element[0].ToString().Split('_')[1]);
			string type = element[1].ToString();
			double x = double.Parse(element[2].ToString());
			double y = double.Parse(element[3].ToString());
			double width = double.Parse(element[4].ToString());
			double height = double.Parse(element[5].ToString());
			int rotation = int.Parse(element[6].ToString());
			string url = element[7].ToString();

			// Client type names map to service type names. A type not listed leaves strType empty.
			string strType = "";
			switch (type)
			{
				case "controller":
					strType = "Controller";
					break;

				case "roadsideUnit":
					strType = "RoadsideUnit";
					break;

				case "loop":
					strType = "Detector";
					break;

				case "lamp":
					strType = "Lamp";
					break;
			}

			int iSymbolId = findSymbolId(Symbols, url);

			bool b = ws_topology.SetUIIntersectionObject(Convert.ToInt32(HttpContext.Current.Session["_iIntersectionId"]), id, strType, x, y, width, height, rotation, iSymbolId, 0, 0, false);
			// result stays true only while every call has returned true.
			result = result && b;
		}
		if (!result)
			throw new Exception("Configuration was not saved.");
	}

	/// <summary>
	/// Removes the last underscore segment of the url but keeps the extension, then checks whether
	/// that text ends with a symbol's _LinkName. Example: "img/signal_12.svg" becomes
	/// "img/signal.svg", which matches a link name of "signal.svg". The first match wins. An empty
	/// url, or no match, gives 0. A url lacking "_" or "." makes LastIndexOf return -1, and
	/// Substring then throws.
	/// </summary>
	static int findSymbolId(ArrayList Symbols, string url)
	{
		int found = 0;

		foreach (CommonLibrary.Symbol symbol in Symbols)
		{
			bool matches = false;

			if (symbol._LinkName.Length > 0 && url.Length > 0)
			{
				matches = (url.Substring(0, url.LastIndexOf("_")) + url.Substring(url.LastIndexOf("."))).EndsWith(symbol._LinkName);
			}

			if (matches)
			{
				found = symbol.objectId;
				break;
			}
		}

		return found;
	}

	// Search for an id in the session modified objects.
	static bool AlreadyExists(ArrayList elements, string id, out object[] eElement)
	{
		// The scan compares element[0] as text and stops at the first match. Without a match,
		// eElement stays null and the result is false.
		eElement = null;
		bool ret = false;
		for (int i = 0; i < elements.Count; i++)
		{
			object[] element = (object[])elements[i];

			if (id == element[0].ToString())
			{
				ret = true;
				eElement = element;
				break;
			}
		}

		return ret;
	}

	// Input: array of objects to retrieve status for
	// Output: array of objects with their status
	[System.Web.Services.WebMethod]
	public static ObjectStatus[] GetControllerCurrentStatus(ObjectStatus[] vObjects)
	{
		// Only _objectId is read from the incoming items. The length and order of the result
		// follow the service response, not the input. This is the only status method of the three
		// that also fills the additional status. It has no session access.
		int[] objectIds = new int[vObjects.Length];
		for (int i = 0; i < vObjects.Length; i++)
		{
			objectIds[i] = vObjects[i]._objectId;
		}

		var s = new WS_Status.WS_Status2();
		WS_Status.WS_Response[] wsResponse = s.CurrentControllerStatusFiltered(objectIds);
		var response = new ObjectStatus[wsResponse.Length];
		for (int i = 0; i < wsResponse.Length; i++)
		{
			response[i] = new ObjectStatus();
			response[i]._objectId = wsResponse[i]._iObjectId;
			response[i]._objectStatus = Convert.ToInt32(wsResponse[i]._iStatus);
			response[i]._objectAdditionalStatus = Convert.ToInt32(wsResponse[i]._iAdditionalStatus);
		}
		return response;
	}
	[System.Web.Services.WebMethod]
	public static ObjectStatus[] GetRoadsideUnitCurrentStatus(ObjectStatus[] vObjects)
	{
		// Same pattern as the controller method, but against the roadside unit service call. The
		// additional status is left unset.
		int[] objectIds = new int[vObjects.Length];
		for (int i = 0; i < vObjects.Length; i++)
		{
			objectIds[i] = vObjects[i]._objectId;
		}

		var w = new WS_Status.WS_Status2();
		WS_Status.WS_Response[] wsResponse = w.CurrentRoadsideUnitStatusFiltered(objectIds);
		var response = new ObjectStatus[wsResponse.Length];
		for (int i = 0; i < wsResponse.Length; i++)
		{
			response[i] = new ObjectStatus();
			response[i]._objectId = wsResponse[i]._iObjectId;
			response[i]._objectStatus = Convert.ToInt32(wsResponse[i]._iStatus);
		}
		return response;
	}

	[System.Web.Services.WebMethod]
	public static ObjectStatus[] GetLoopCurrentStatus(ObjectStatus[] vObjects)
	{
		// Same pattern for loops, using the loop status service call. The additional status is
		// left unset.
		int[] objectIds = new int[vObjects.Length];
		for (int i = 0; i < vObjects.Length; i++)
		{
			objectIds[i] = vObjects[i]._objectId;
		}

		var ws = new WS_Status.WS_Status2();
		WS_Status.WS_Response[] wsResponse = ws.CurrentLoopStatusFiltered(objectIds);
		var response = new ObjectStatus[wsResponse.Length];
		for (int i = 0; i < wsResponse.Length; i++)
		{
			response[i] = new ObjectStatus();
			response[i]._objectId = wsResponse[i]._iObjectId;
			response[i]._objectStatus = Convert.ToInt32(wsResponse[i]._iStatus);
		}
		return response;
	}

	[System.Web.Services.WebMethod(true)]
	public static void ObjectAdded(string id, string type, double x, double y, double width, double height, int rotation, string url)
	{
		// Upserts the record for id. An existing record is overwritten in place, including its
		// type, and its deleted marker is reset to "", so adding a removed object brings it back.
		ArrayList objects = (ArrayList)HttpContext.Current.Session["ModifiedObjects"];
		object[] element;
		bool alreadyExists = AlreadyExists(objects, id, out element);

		if (!alreadyExists)
		{
			element = GetNewObject();
		}

		element[0] = id;
		element[1] = type;
		element[2] = x;
		element[3] = y;
		element[4] = width;
		element[5] = height;
		element[6] = rotation;
		element[7] = url;
		element[8] = "";

		if (!alreadyExists)
		{
			objects.Add(element);
		}
	}

	[System.Web.Services.WebMethod(true)]
	public static void ObjectRemoved(string id, string type)
	{
		// A removal is recorded as a move to zero geometry and an empty url, with the deleted flag
		// set.
		ObjectMoved(id, type, 0.0, 0.0, 0.0, 0.0, 0, "", true);
	}
	[System.Web.Services.WebMethod(true)]
	public static void ObjectMoved(string id, string type, double x, double y, double width, double height, int a, string url, bool deleted)
	{
		// Unlike ObjectAdded, an existing record keeps its id, type and deleted marker, and only
		// geometry and url change. This method sets the marker but never clears it. A move for an
		// unknown id creates a new record.
		ArrayList objects = (ArrayList)HttpContext.Current.Session["ModifiedObjects"];
		object[] element;
		bool alreadyExists = AlreadyExists(objects, id, out element);

		if (!alreadyExists)
		{
			element = GetNewObject();
		}

		element[2] = x;
		element[3] = y;
		element[4] = width;
		element[5] = height;
		element[6] = a;
		element[7] = url;


		if (!alreadyExists)
		{
			element[0] = id;
			element[1] = type;
			objects.Add(element);
		}

		if (deleted)
		{
			element[8] = "deleted";
		}
	}

	[System.Web.Services.WebMethod(true)]
	public static void SetMapExtent(string viewBox, int zoomPos)
	{
		// Saves the client's view box and zoom for the session user and the intersection stored by
		// BuildPage; BuildSvgBackground reads these back on the next load. It does nothing when no
		// user is in session.
		var session = HttpContext.Current.Session;
		var usr = (WS_Access.User)session["currentUser"];
		if (usr != null)
		{
			int iCurrentIntersection = Convert.ToInt32(session["_iIntersectionId"]);
			var ws = new WS_Access.WS_Access2();
			ws.SetUserJunctionViewSettings(usr._iUserID, iCurrentIntersection, viewBox, zoomPos);
		}
	}


    /********************/
    /** PTAdapter zone **/
    /********************/
    [System.Web.Services.WebMethod]
    public static object[][] GetControllerList(int intersection_id)
    {
        // Returns one [ControllerID, ExternalCode] pair per row, with a DBNull code given as "". A
        // null table gives an empty array.
        WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
        System.Data.DataTable dt = ws.PTGetControllerList(intersection_id);

        System.Collections.ArrayList ints = new System.Collections.ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                int id = (int)dr["ControllerID"];
                string code = "";
                if (dr["ExternalCode"] != DBNull.Value) { code = dr["ExternalCode"].ToString(); }
                ints.Add(new object[] { id, code });
            }

        }


        // ToArray with typeof(object[]) produces a typed array, which is what allows the cast to
        // object[][].
        return (object[][])ints.ToArray(typeof(object[]));
    }

    [System.Web.Services.WebMethod]
    public static object[][] GetMovementList(int intersection_id)
    {
        // Same shape as GetControllerList: one [MovementID, ExternalCode] pair per row, with a
        // null table giving an empty array.
        WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
        System.Data.DataTable dt = ws.PTGetMovementList(intersection_id);

        System.Collections.ArrayList ints = new System.Collections.ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                int id = (int)dr["MovementID"];
                string code = "";
                if (dr["ExternalCode"] != DBNull.Value) { code = dr["ExternalCode"].ToString(); }
                ints.Add(new object[] { id, code });
            }

        }


        return (object[][])ints.ToArray(typeof(object[]));
    }

    [System.Web.Services.WebMethod]
    public static object[][] GetSignalGroupList(int intersection_id)
    {
        // Returns [ControllerID, ProgressID, MaintenanceCode] triples. ProgressID is the same
        // field BuildGroupStatusDiagram uses as the diagram group id.
        WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
        System.Data.DataTable dt = ws.PTGetSignalGroupList(intersection_id);

        System.Collections.ArrayList ints = new System.Collections.ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                int controller_id = (int)dr["ControllerID"];
                int id = (int)dr["ProgressID"];
                string code = "";
                if (dr["MaintenanceCode"] != DBNull.Value) { code = dr["MaintenanceCode"].ToString(); }
                ints.Add(new object[] { controller_id, id, code });
            }

        }


        return (object[][])ints.ToArray(typeof(object[]));
    }
    /** end **/


	#region EventTable

	[System.Web.Services.WebMethod]
	public static object[][] GetEventsTable(int intersection_id)
	{
		// Builds at most _maxMessages rows for the event grid. Each row is [row id, event time,
		// image index as text, device type label, external code, description, user software,
		// detail].
		ArrayList objects = new ArrayList();

		// Retrieve list of events
		WS_Status.ObjectEvent[] events = null;

		WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
		events = ws.IntersectionEvents(intersection_id, _maxTimeWindow);

		// Only the first nElementsToAdd events are used, visited from last to first, so the output
		// is reversed. Example: 80 events give indices 49 down to 0 and row ids "evt-49" through
		// "evt-0".
		int nElementsToAdd = events.Length;
		if (events.Length > _maxMessages)
			nElementsToAdd = _maxMessages;

		for (int i = nElementsToAdd - 1; i >= 0; i--)
		{
			// Build event with stored time and event type
			WS_Status.ObjectEvent evt = events[i];
			int indexImg = 0;
			string desc = "";
			string soft = "";
			string detail = "";
			string strExternalCode = "";
			string strDeviceType = "";

			// Builds the description based on event type
			EventTableEnums.EventType type = GetEventType(evt);

			// Each case sets the description, image index and device label. An Undefined event
			// keeps the empty defaults and image index 0 but is still added. SpecialRequest leaves
			// the device label empty.
			switch (type)
			{
				case EventTableEnums.EventType.ControllerStatus:
					desc = ControllerStatusDescription((WS_Status.ControllerStatus)evt);
					indexImg = 1;
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
					break;
				case EventTableEnums.EventType.ControllerAlarm:
					desc = ControllerAlarmDescription((WS_Status.ControllerAlarms)evt);
					indexImg = 1;
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
					break;
				case EventTableEnums.EventType.RoadsideUnitStatus:
					desc = RoadsideUnitStatusDescription((WS_Status.RoadsideUnitStatus)evt);
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelRoadsideUnit");
					indexImg = 4;
					break;
				case EventTableEnums.EventType.ControllerStatusRequest:
					WS_Status.ControllerStatusRequest controllerStatusRequest = (WS_Status.ControllerStatusRequest)evt;
					desc = FillControllerStatusRequestRow(controllerStatusRequest);
					detail = controllerStatusRequest._strEventDescription;
					indexImg = 1;
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
					break;
				case EventTableEnums.EventType.ControllerPlanRequest:
					WS_Status.ControllerPlanRequest plan = (WS_Status.ControllerPlanRequest)evt;
					desc = FillControllerPlanRequestRow(plan);
					soft = plan._strUserSoftware;
					detail = plan._strEventDescription;
					indexImg = 1;
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
					break;
				case EventTableEnums.EventType.RoadsideUnitPlanRequest:
					WS_Status.RoadsideUnitPlanRequest rsuPlan = (WS_Status.RoadsideUnitPlanRequest)evt;
					desc = FillRoadsideUnitPlanRequestRow(rsuPlan);
					soft = rsuPlan._strUserSoftware;
					detail = rsuPlan._strEventDescription;
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelRoadsideUnit");
					indexImg = 4;
					break;
				case EventTableEnums.EventType.DetectorStatus:
					desc = FillDetectorStatusRow((WS_Status.DetectorStatus)evt);
					strDeviceType = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetector");
					indexImg = 8;
					break;
				case EventTableEnums.EventType.SpecialRequest:
					WS_Status.SpecialRequest dummy = (WS_Status.SpecialRequest)evt;
					desc = FillSpecialRequestRow((WS_Status.SpecialRequest)evt);
					soft = dummy._strUserSoftware;
					detail = dummy._strEventDescription;
					indexImg = 0;
					break;
			}

			// The external code column falls back to the element id; see GetExternalCode.
			strExternalCode = GetExternalCode(evt);

			objects.Add(new object[8] 
														{ 
																"evt-" + i.ToString(), evt._dtEventTime 
														,		indexImg.ToString(), strDeviceType, strExternalCode, desc, soft, detail 
														});
		}

		return (object[][])objects.ToArray(typeof(object[]));
	}

	private static EventTableEnums.EventType GetEventType(WS_Status.ObjectEvent evt)
	{
		// The tests run in a fixed order, so an event matching more than one type gets the first
		// matching category.
		if (evt is WS_Status.ControllerStatus)
		{
			return EventTableEnums.EventType.ControllerStatus;
		}
		else if (evt is WS_Status.ControllerAlarms)
		{
			return EventTableEnums.EventType.ControllerAlarm;
		}
		else if (evt is WS_Status.RoadsideUnitStatus)
		{
			return EventTableEnums.EventType.RoadsideUnitStatus;
		}
		else if (evt is WS_Status.ControllerStatusRequest)
		{
			return EventTableEnums.EventType.ControllerStatusRequest;
		}
		else if (evt is WS_Status.ControllerPlanRequest)
		{
			return EventTableEnums.EventType.ControllerPlanRequest;
		}
		else if (evt is WS_Status.RoadsideUnitPlanRequest)
		{
			return EventTableEnums.EventType.RoadsideUnitPlanRequest;
		}
		else if (evt is WS_Status.DetectorStatus)
		{
			return EventTableEnums.EventType.DetectorStatus;
		}
		else if (evt is WS_Status.SpecialRequest)
		{
			return EventTableEnums.EventType.SpecialRequest;
		}

		return EventTableEnums.EventType.Undefined;
	}

	/// <summary>
	/// Localizes status and op mode through TlcStatus&lt;n&gt; and TlcOpMode&lt;n&gt; keys, falling
	/// back to the raw numbers when a key is missing. The op mode part is added only when both ids
	/// are positive. The plan part is added only when the plan id is positive and its TlcPlan key
	/// resolves. Example: status 2, op mode 3, plan 5 gives "&lt;label&gt;: &lt;status 2 text&gt; -
	/// &lt;op mode label&gt;: &lt;op mode 3 text&gt; - &lt;plan text&gt; 5".
	/// </summary>
	private static string ControllerStatusDescription(WS_Status.ControllerStatus evt)
	{
		string generalLabel = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerStatus");
		string opmodeLabel = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerOpMode");
		string status = evt._iStatusID.ToString();
		string opmode = evt._iOpModeID.ToString();
		string plan = string.Empty;

		object cultureBasedObject = (string)HttpContext.GetGlobalResourceObject("EventResources", "TlcStatus" + evt._iStatusID.ToString());
		if (cultureBasedObject != null)
		{
			status = cultureBasedObject.ToString();
		}

		cultureBasedObject = (string)HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode" + evt._iOpModeID.ToString());
		if (cultureBasedObject != null)
		{
			opmode = cultureBasedObject.ToString();
		}

		if (evt._iPlanID > 0)
		{
			cultureBasedObject = (string)HttpContext.GetGlobalResourceObject("EventResources", "TlcPlan" + evt._iOpModeID.ToString());
			if (cultureBasedObject != null)
			{
				plan = cultureBasedObject.ToString() + " " + evt._iPlanID.ToString();
			}
		}

		string desc = generalLabel + ": " + status;
		if (evt._iStatusID > 0 && evt._iOpModeID > 0) { desc += " - " + opmodeLabel + ": " + opmode; }
		if (plan.Length > 0) { desc += " - " + plan; }

		return desc;
	}

	private static string ControllerAlarmDescription(WS_Status.ControllerAlarms evt)
	{
		// Infos of 255 or more are replaced by 0. Example: type 1, error 7, infos 3 and 300 give
		// the key "lbl_1_7_3_0_0_0".
		string strToTranslate = "lbl_" + evt._iControllerTypeID.ToString() + "_" + evt._iControllerErrorNumber.ToString() + "_" +
										(evt._iErrorInfo1 < 255 ? evt._iErrorInfo1.ToString() : "0") + "_" +
										(evt._iErrorInfo2 < 255 ? evt._iErrorInfo2.ToString() : "0") + "_0_0";

		string description = "";

		// If the lookup throws, for example when ToString is called on a missing entry, the key
		// itself becomes the text. Underscores turn into spaces and the first four characters are
		// cut, so the example above shows "1 7 3 0 0 0".
		try
		{
			description = HttpContext.GetGlobalResourceObject("ControllerAlarms", strToTranslate).ToString();
		}
		catch (Exception)
		{
			description = strToTranslate.Replace('_', ' ').Substring(4);
		}

		// countLabel is used as a format string with the alarm count as {0}.
		if (evt._iAlarmCount > 0)
		{
			string countLabel = HttpContext.GetGlobalResourceObject("EventResources", "countLabel").ToString();
			description += string.Format(countLabel, evt._iAlarmCount);
		}

		return description;
	}

	/// <summary>
	/// Uses RsuStatus&lt;n&gt; for a non-negative status id, or the bare RsuStatus key for a
	/// negative one. The plan label and id are appended only when the plan id is positive.
	/// </summary>
	private static string RoadsideUnitStatusDescription(WS_Status.RoadsideUnitStatus evt)
	{
		string generalLabel = HttpContext.GetGlobalResourceObject("EventResources", "RoadsideUnitStatus").ToString();
		string status = "RsuStatus";
		if (evt._iStatusID >= 0)
		{
			status = status + evt._iStatusID.ToString();
		}

		string statusDesc = HttpContext.GetGlobalResourceObject("EventResources", status).ToString();
		if (evt._iPlanID > 0)
		{
			statusDesc += " " + HttpContext.GetGlobalResourceObject("EventResources", "PlanLabel").ToString() + " " + 
				evt._iPlanID.ToString();
		}

		string desc = generalLabel + ": " + statusDesc;

		return desc;
	}

	/// <summary>
	/// Looks up RequestedTlcStatus_&lt;status&gt;_&lt;opmode&gt;. When that key is missing, the two
	/// raw numbers separated by a space are shown instead.
	/// </summary>
	private static string ControllerStatusRequestDescription(WS_Status.ControllerStatusRequest evt)
	{
		string generalLabel = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerStatusRequest");
		string request = evt._iRequestedStatusID.ToString() + " " + evt._iRequestedOpModeID.ToString();
		object cultureBasedObject = (string)HttpContext.GetGlobalResourceObject("EventResources", "RequestedTlcStatus_" + evt._iRequestedStatusID.ToString() + "_" + evt._iRequestedOpModeID.ToString());
		if (cultureBasedObject != null)
		{
			request = (string)cultureBasedObject;
		}

		return generalLabel + ": " + request;
	}

	/// <summary>
	/// A failed request gets the failed label. A successful one gets the user software instead.
	/// Scheduled requests also add the execution date and time in the current culture's short
	/// formats.
	/// </summary>
	private static string FillControllerStatusRequestRow(WS_Status.ControllerStatusRequest evt)
	{
		string desc = ControllerStatusRequestDescription(evt);

		if (!evt._bRequestOk)
		{
			desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
		}
		else
		{
			desc += " - " + evt._strUserSoftware;
		}

		if (evt._bScheduled)
		{
			desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel") + " " +
															evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
		}

		return desc;
	}

	/// <summary>
	/// Shows the requested plan id, the failed label when the request failed, and the schedule text
	/// when the request was scheduled. The user software goes in its own column, set by
	/// GetEventsTable.
	/// </summary>
	private static string FillControllerPlanRequestRow(WS_Status.ControllerPlanRequest evt)
	{
		string desc = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerPlanRequest") + ": " + evt._iPlanID.ToString();

		if (!evt._bRequestOk)
		{
			desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
		}

		if (evt._bScheduled)
		{
			desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel") + " " +
															evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
		}

		return desc;
	}

	/// <summary>
	/// Same row text as the controller plan request, prefixed with the roadside unit label.
	/// </summary>
	private static string FillRoadsideUnitPlanRequestRow(WS_Status.RoadsideUnitPlanRequest evt)
	{
		string desc = (string)HttpContext.GetGlobalResourceObject("EventResources", "RoadsideUnitPlanRequest") + ": " + evt._iPlanID.ToString();

		if (!evt._bRequestOk)
		{
			desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
		}

		if (evt._bScheduled)
		{
			desc += " - " + HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel").ToString() + " " +
															evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
		}

		return desc;
	}

	/// <summary>
	/// Uses LoopStatus&lt;n&gt; for a non-negative status id, otherwise the bare LoopStatus key.
	/// </summary>
	private static string FillDetectorStatusRow(WS_Status.DetectorStatus evt)
	{
		string generalLabel = (string)HttpContext.GetGlobalResourceObject("EventResources", "DetectorStatus");
		string status = "LoopStatus";
		if (evt._iStatusID >= 0)
		{
			status = status + evt._iStatusID.ToString();
		}
		string descLabel = (string)HttpContext.GetGlobalResourceObject("EventResources", status);
		string desc = generalLabel + ": " + descLabel;

		return desc;
	}

	/// <summary>
	/// Adds the failed and scheduled suffixes to the special request text, in the same way the plan
	/// request rows do.
	/// </summary>
	private static string FillSpecialRequestRow(WS_Status.SpecialRequest evt)
	{
		string desc = SpecialRequestDescription(evt);

		if (!evt._bRequestOk)
		{
			desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
		}

		if (evt._bScheduled)
		{
			desc += " - " + HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel").ToString() + " " +
															evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
		}

		return desc;
	}

	/// <summary>
	/// ReqDeviceType_&lt;device&gt; gives an optional prefix, and
	/// ReqDeviceType_&lt;device&gt;_&lt;command&gt; gives the main text, falling back to the event
	/// description. Example: device "A" and command "B" look up ReqDeviceType_A, then
	/// ReqDeviceType_A_B.
	/// </summary>
	private static string SpecialRequestDescription(WS_Status.SpecialRequest evt)
	{
		string desc = "";
		string dt = "ReqDeviceType_" + evt._strDeviceType;
		object cultureBasedObject = (string)HttpContext.GetGlobalResourceObject("EventResources", dt);
		if (cultureBasedObject != null)
		{
			desc = cultureBasedObject.ToString() + ": ";
		}

		dt += "_" + evt._strCommandType;
		cultureBasedObject = (string)HttpContext.GetGlobalResourceObject("EventResources", dt);

		if (cultureBasedObject != null)
			desc += cultureBasedObject.ToString();
		else
			desc += evt._strEventDescription;

		return desc;
	}

	private static string GetExternalCode(WS_Status.ObjectEvent evt)
	{
		// Only an exactly empty code falls back to the element id. A null code is returned as it
		// is.
		if (evt._strExternalCode == string.Empty)
		{
			return evt._iElementID.ToString();
		}
		else
			return evt._strExternalCode;
	}
	#endregion EventTable

	#endregion
}

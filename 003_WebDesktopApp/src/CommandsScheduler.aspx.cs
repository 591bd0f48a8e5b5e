/*
 * Builds a page that shows active scheduled commands in an ExtJS grid and lets a user delete them
 * through page web methods. Page_Load declares the grid's client script and places the grid in the
 * layout's center region, and the PreRender handler adds the script and style resources on the
 * first request. The browser then calls GetScheduledData, which turns each row of the status
 * service's table into a seven-value array in the grid store's field order. DeleteScheduledCommand
 * forwards a row's RequestID to the same service. Both web methods first check the
 * COMMANDSCHEDULER_ACCESS right held in the session.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Services;

public partial class CommandsScheduler : OMNIAPage
{
    #region EVENT HANDLER

    /// <summary>
    /// Runs on every request: it hooks the PreRender handler, configures the master page and center
    /// region, and declares the grid script. Only the first, non-postback request registers the
    /// page's own client script here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //page model
        PreRender += CommandsScheduler_PreRender;

        OMNIA o = (OMNIA)this.Master;
        o.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        // Set before any component is added, so the layout is rendered even when it holds nothing
        // else.
        Layout.RenderAnyWay = true;

        // The center region uses a border layout without scrolling, which lets the grid declared
        // with region 'center' fill the region and scroll inside itself.
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        //component
        String jsblockComponent = @"

		// create the data store
		var store = new Ext.data.ArrayStore({
			fields: [
			   {name: 'RequestID', type: 'int'},
			   {name: 'UserName', type: 'string'},
			   {name: 'Description', type: 'string'},
			   {name: 'CommandDescription', type: 'string'},
			   {name: 'ScheduledStartTime', type: 'date'},
			   {name: 'ScheduledEndTime', type: 'date'},
			   {name: 'ExecutionTime', type: 'int'}
			]
		});

        var searchBox = new Ext.ux.grid.Search({
            showSearchMenu:false,
            iconCls:'icon-zoom',
            position:'top',
            width:200,
            //readonlyIndexes:['RequestID'],
            disableIndexes:['ScheduledStartTime', 'ScheduledEndTime'],
            minChars:2,
            mode:'local',
            autoFocus:true
            //,menuStyle:'radio'
        });


        var actions = new Ext.ux.grid.RowActions({
	        header:'',
            keepSelection:true,
            actions:[{
		        iconCls:'icon-remove',
				tooltip: Omnia.Modules.CommandsSchedulerForm.RemoveLabel
    	    }]
        });
        actions.on({
            action:function(grid, record, action, row, col) {
				deleteGridRow(record.get('RequestID'));

				//alert(record.get('RequestID'));
		        //Ext.ux.Toast.msg('Event: action', 'You have clicked row: <b>{0}</b>, action: <b>{1}</b>', row, action);
		    }
        });

		// create the Grid
		var gridPanel = new Ext.grid.GridPanel({
			id:'gridPanel',
            tbar: new Ext.Toolbar(),
            region:'center',
			title: Omnia.Modules.CommandsSchedulerForm.TitleField,
			store: store,
            plugins:[actions,searchBox],
			columns: [
				{id:'RequestID',header: Omnia.Modules.CommandsSchedulerForm.RequestIdField, width: 80, sortable: true, dataIndex: 'RequestID'},
				{header: Omnia.Modules.CommandsSchedulerForm.UserNameField, width: 75, sortable: true, dataIndex: 'UserName'},
				{header: Omnia.Modules.CommandsSchedulerForm.DescriptionField, width: 100, sortable: true, dataIndex: 'Description'},
				{header: Omnia.Modules.CommandsSchedulerForm.CommandDescriptionField, width: 100, sortable: true, dataIndex: 'CommandDescription'},
				{id: 'ScheduledStartTime',header: Omnia.Modules.CommandsSchedulerForm.ScheduledStartTimeField, width: 100, sortable: true, renderer: Omnia.Util.Date.ToDateTimeString, dataIndex: 'ScheduledStartTime'},
				{id: 'ScheduledEndTime',header: Omnia.Modules.CommandsSchedulerForm.ScheduledEndTimeField, width: 100, sortable: true, renderer: Omnia.Util.Date.ToDateTimeString, dataIndex: 'ScheduledEndTime'},
				{header: Omnia.Modules.CommandsSchedulerForm.ExecutionTimeField, width: 100, sortable: true, dataIndex: 'ExecutionTime'},
                actions
			],
			stripeRows: true,
			viewConfig: {forceFit:true}
			//autoExpandColumn: 'IntersectionDescription',
			//height: 350,
			//width: 1000,
			// config options for stateful behavior
			//stateful: true,
			//stateId: 'grid'        
		});
		";

        // The script's ArrayStore reads each row array by position in its field order (RequestID,
        // UserName, Description, CommandDescription, ScheduledStartTime, ScheduledEndTime,
        // ExecutionTime). That order must stay in step with the obj[0]..obj[6] slots filled in
        // GetScheduledData.
        AddDeclarationScriptBlock(jsblockComponent);
        // 'gridPanel' is the same name the script block above uses for its grid variable and id.
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("id1", "gridPanel"));


        if (!IsPostBack)
        {
            o.RegisterClientScriptResourceInHeader(@"Scripts/CommandsScheduler.js?refresh");
        }

    }

    #endregion

    #region STATIC METHODS

    /// <summary>
    /// Returns false without calling the service when the session's rights lack
    /// COMMANDSCHEDULER_ACCESS. Otherwise it returns the service's own result for that RequestID.
    /// </summary>
    [WebMethod]
    public static bool DeleteScheduledCommand(int RequestID)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("COMMANDSCHEDULER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return false;
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
        return ws.DeleteScheduledCommand(RequestID);
    }

    /// <summary>
    /// Without the access right it returns an empty array, not null, so the client still gets a
    /// list, just one with no rows.
    /// </summary>
    [WebMethod]
    public static object[][] GetScheduledData()
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("COMMANDSCHEDULER_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();

        DataTable dt = ws.ShowActiveScheduledCommand();

        ArrayList Result = new ArrayList();

        // A null table gives the same empty result as a table with no rows.
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // Rows with no RequestID are skipped entirely, because the grid's delete action
                // identifies a row by that value.
                if (row["RequestID"] != DBNull.Value)
                {
                    object[] obj = new object[7];
                    obj[0] = row["RequestID"];
                    String user = "";
                    // Builds "LastName FirstName". With LastName "A" and FirstName "B" this gives
                    // "A B"; with only FirstName present it gives " B", with a leading space.
                    if (row["LastName"] != DBNull.Value)
                        // ReSharper disable once PossibleNullReferenceException
                        user += row["LastName"].ToString();
                    if (row["FirstName"] != DBNull.Value)
                        // ReSharper disable once PossibleNullReferenceException
                        user += " " + row["FirstName"].ToString();
                    obj[1] = user;
                    String CityID = "";
                    String intType = "";
                    String int_desc = "";
                    if (row["ControllerExternalCode"] != DBNull.Value)
                        CityID = row["ControllerExternalCode"].ToString();
                    if (row["ControllerType"] != DBNull.Value)
                        intType = row["ControllerType"].ToString();
                    if (row["IntersectionDescription"] != DBNull.Value)
                        int_desc = row["IntersectionDescription"].ToString();
                    // Each part is trimmed and apostrophes are removed from the description. For
                    // example, code "12", type "X" and description "North's gate" give "12 (X)
                    // North gate". Missing parts become empty strings, so the parentheses are
                    // always present.
                    String intersection = CityID.Trim() + " ("
                                                + intType.Trim() + ") " + int_desc.Trim().Replace("'", "").Replace("'", "");	// Aggiunto città 
                    String RSUId = "";
                    String RSUType = "";
                    if (row["RoadsideUnitID"] != DBNull.Value)
                        RSUId = row["RoadsideUnitID"].ToString();
                    if (row["RoadsideUnitType"] != DBNull.Value)
                        RSUType = row["RoadsideUnitType"].ToString();
                    // Always ends in ") ", with a trailing space, even when both parts are empty.
                    String RSUDescription = RSUId.Trim() + " ("
                                                + RSUType.Trim() + ") ";
                    // The Description slot shows the intersection text only when ObjectTypes
                    // equals the INTERSECTION value. Any other object type gets the roadside unit
                    // text.
                    obj[2] = (int)row["ObjectTypes"] == (int)StaticWebObjectType.INTERSECTION ? intersection : RSUDescription;
                    string statusDesc = "";
                    // Builds the CommandDescription slot as "ProgressID - status (Ns)". If the
                    // localized status is empty, the trimmed raw Description is used instead.
                    if (row["ProgressID"] != DBNull.Value) statusDesc = statusDesc + row["ProgressID"].ToString() + " - ";
                    if (row["Description"] != DBNull.Value)
                    {
                        String actStatus = localizzaStati(row["Description"].ToString());
                        if (actStatus.Length > 0)
                            statusDesc += actStatus;
                        else
                            statusDesc += row["Description"].ToString().Trim();
                    }
                    // The cycle suffix is added only for a positive length. For example,
                    // ProgressID 3, Description "Foo " and CycleLength 90 give "3 - Foo (90s)",
                    // while a CycleLength of 0 gives "3 - Foo".
                    if (row["CycleLength"] != DBNull.Value && ((int)row["CycleLength"]) > 0)
                    {
                        // ReSharper disable once PossibleNullReferenceException
                        statusDesc = statusDesc + " (" + row["CycleLength"].ToString() + "s)";
                    }
                    obj[3] = statusDesc;
                    // The dates and the execution time are passed through unchanged, and the
                    // client's date fields and renderer handle formatting.
                    obj[4] = row["ScheduledStartTime"];
                    obj[5] = row["ScheduledEndTime"];
                    obj[6] = row["ExecutionTime"];
                    Result.Add(obj);
                }

            }
        }

        // Converts the list of row arrays into a jagged array, one inner array per kept row.
        return Result.ToArray(typeof(object[])) as object[][];
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Adds the grid plugin scripts, the search script and their styles only on the first request.
    /// A postback adds none of them.
    /// </summary>
    private void CommandsScheduler_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)Master);
            master.RegisterClientScriptResourceInHeader(@"Scripts/CommandsScheduler.js?refresh");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/Ext.ux.util.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/WebPage.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/Ext.ux.grid.RowActions.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/Ext.ux.form.ThemeCombo.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/Ext.ux.Toast.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/Ext.ux.state.HttpProvider.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/Ext.ux/RowExpander.js");
            master.RegisterClientScriptResourceInHeader(@"Scripts/OmniaGridSearch.js");

            master.RegisterClientStyleResourceInHeader(@"Css/Ext.ux/icons.css");
            master.RegisterClientStyleResourceInHeader(@"Css/Ext.ux/Ext.ux.grid.RowActions.css");
            master.RegisterClientStyleResourceInHeader(@"Css/Ext.ux/empty.css");
            master.RegisterClientStyleResourceInHeader(@"Css/Ext.ux/webpage.css");
            master.RegisterClientStyleResourceInHeader(@"Css/Ext.ux/rowactions.css");
        }
    }

    /// <summary>
    /// Maps a raw status description to localized text from the WebResources or EventResources
    /// global resources. Matching uses the exact string, so "Dark" matches but "DARK" does not. Any
    /// unmatched value returns an empty string, which tells the caller to fall back to the raw
    /// text.
    /// </summary>
    private static string localizzaStati(string sDescrizione)
    {
        String sLocalizedString = "";

        switch (sDescrizione)
        {
            case "FIX_OFF":
                sLocalizedString = HttpContext.GetGlobalResourceObject("WebResources", "FixedModeLabel").ToString() + " - " + HttpContext.GetGlobalResourceObject("WebResources", "OffLabel").ToString();
                break;
            case "FIX_ON":
                sLocalizedString = HttpContext.GetGlobalResourceObject("WebResources", "FixedModeLabel").ToString() + " - " + HttpContext.GetGlobalResourceObject("WebResources", "OnLabel").ToString();
                break;
            case "RESTART":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt0").ToString();
                break;
            case "OnControlled - Local Mode":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpModeLocal").ToString();
                break;
            case "OnControlled - Centralized Mode":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpModeCentralized").ToString();
                break;
            case "Dark":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt3On").ToString();
                break;
            case "DARK_OFF":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt3Off").ToString();
                break;
            case "Flash":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt4On").ToString();
                break;
            case "FLASH_OFF":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt4Off").ToString();
                break;
            case "OnIsolated Mode":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode3").ToString();
                break;
            case "OnLinked Mode":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode2").ToString();
                break;
            case "OnTraffic based":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpModeTraffic").ToString();
                break;
            case "OnCoordinated Mode":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode4").ToString();
                break;
            case "No Info":
                sLocalizedString = HttpContext.GetGlobalResourceObject("EventResources", "ControllerResetCommand").ToString();
                break;
        }
        return sLocalizedString;
    }

    #endregion

    #region PUBLIC METHOD

    /// <summary>
    /// Returns the same right code that the two web methods check in the session.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "COMMANDSCHEDULER_ACCESS";
    }

    #endregion
}

/*
 * Edits the logging setup of the controller whose id arrives in a hidden field. A client-side grid
 * lists the logs through the static GetLogs page method, and postbacks from linked buttons load,
 * create, save or delete a log through the WS_LogManager service. The input and output lists of
 * the form are kept as one-column DataTables in ViewState, so each handler reads a table, changes
 * it, writes it back and rebinds its grid. Adding an entry keeps the list sorted by first number
 * and folds overlapping or touching ranges together. clearFormControls resets the form and marks
 * it as a new log, and _btnSave_Click reads that mark to choose between creating and updating.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_LogManager;
using System.Collections.Generic;

public class LogManagerOmnia : OMNIAPage 
{
    protected Controls_WestPanelExtended _westPanel;
    protected UpdatePanel _upMenu; 
    protected Panel panelButtons;
    protected Label _tlcLabel;
    protected Label lblAddLog;
    protected Label lblModifyLog;
    protected Label lblDelLog;
    protected UpdatePanel _upPanel;
    protected HiddenField _hSelectedValue;
    protected HiddenField _hControllerId;
    protected LinkButton _btnRefreshPage;
    protected LinkButton _btnShowLogs;
    protected LinkButton _btnRemoveLogs;
    protected UpdatePanel _upConfig;
    protected Panel pnlConfig;
    protected Label labelDescription;
    protected TextBox txtDescription;
    protected CheckBox chkSignalGroups;
    protected Label lblSignalGroups;
    protected CheckBox chkDetectors;
    protected Label lblDetectors;
    protected CheckBox chkInputs;
    protected Label lblInputs;
    protected Label labelAddInput;
    protected TextBox txtAddInput;
    protected LinkButton _btnAddInput;
    protected Label labelInputs;
    protected HiddenField hdInputsCount;
    protected DataGrid _dgInputs;
    protected CheckBox chkOutputs;
    protected Label lblOutputs;
    protected Label labelAddOutput;
    protected TextBox txtAddOUtput;
    protected LinkButton _btnAddOutput;
    protected Label labelOutputs;
    protected HiddenField hdOutputCount;
    protected DataGrid _dgOutputs;
    protected Label labelSamplePeriod;
    protected TextBox txtSamplePeriod;
    protected AjaxControlToolkit.FilteredTextBoxExtender ftbeSamplePeriod;
    protected Button _btnSave;
    protected RegularExpressionValidator revAddInput;
    protected CustomValidator cvAddInput;
    protected RegularExpressionValidator revAddOutput;
    protected CustomValidator cvAddOutput;
    protected ValidationSummary validationSummary;
    protected HiddenField hdSelectedLog;
    protected LinkButton _btnAddLog;
    protected CustomValidator cvSave;

    /// <summary>
    /// Raw text of the hidden controller field; read it through ControllerID.
    /// </summary>
    private string _controllerID = null;
    /// <summary>
    /// Returns "0" when the hidden field was empty, so PreRender can skip the controller script and
    /// the int.Parse calls in the handlers get 0 instead of throwing on an empty string.
    /// </summary>
    private string ControllerID
    {
        get
        {
            if (string.IsNullOrEmpty(_controllerID))
                return "0";
            else
                return _controllerID;
        }
        set
        {
            _controllerID = value;
        }       
    }

    /// <summary>
    /// Input entries kept across postbacks. With nothing stored, the getter returns a new empty
    /// table with one Input column but does not save it, so a change is lost unless the caller
    /// assigns the table back through the setter, as every handler here does.
    /// </summary>
    private DataTable inputTable
    {
        get
        {
            if (ViewState["inputTable"] == null)
            {
                DataTable table = new DataTable();
                table.Columns.Add("Input");
                return table;
            }
            return (DataTable)ViewState["inputTable"];
        }
        set
        {
            ViewState["inputTable"] = value;
        }
    }

    /// <summary>
    /// Same pattern as inputTable, with a single Output column.
    /// </summary>
    private DataTable outputTable
    {
        get
        {
            if (ViewState["outputTable"] == null)
            {
                DataTable table = new DataTable();
                table.Columns.Add("Output");
                return table;
            }
            return (DataTable)ViewState["outputTable"];
        }
        set
        {
            ViewState["outputTable"] = value;
        }
    }

    /// <summary>
    /// Runs on every request, partial postbacks included, so the event wiring below is redone each
    /// time; handlers added in code are not kept between requests and would not fire on later
    /// postbacks otherwise.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new System.EventHandler(LogManagerOmnia_PreRender);

        //Event handlers
        _btnAddInput.Click += new EventHandler(_btnAddInput_Click);
        _dgInputs.ItemCommand += new DataGridCommandEventHandler(_dgInputs_ItemCommand);
        _btnAddOutput.Click += new EventHandler(_btnAddOutput_Click);
        _dgOutputs.ItemCommand += new DataGridCommandEventHandler(_dgOutputs_ItemCommand);
        _btnSave.Click += new EventHandler(_btnSave_Click);

        // The field's ClientID is sent to the browser in GetClientScript, and the value it holds
        // on this postback becomes ControllerID for every handler that runs afterwards.
        ControllerID = _hControllerId.Value;

        OMNIA myMaster = (OMNIA)Master;

        myMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        //Page title
        myMaster.Page.Header.Title = @"OMNIA " + GetGlobalResourceObject("MenuResources", "LogManagerLabel").ToString();
        //Layout
        Layout.WestRegion.Visible = true;
        Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
        Layout.WestRegion.Collapsed = false;
        Layout.WestRegion.AutoScroll = false;
        Layout.WestRegion.Width = 238;
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Title = "Log List";
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.AutoScroll = false;
        Layout.EastRegion.Visible = true;
        Layout.EastRegion.Collapsible = true;
        Layout.EastRegion.Collapsed = true;
        Layout.EastRegion.Title = GetGlobalResourceObject("WebResources", "ConfigurationLabel").ToString();
        Layout.EastRegion.Width = 300;

        if (!IsPostBack)
        {
            _westPanel.PanelContext = "logmanager";
        }
    }

    /// <summary>
    /// Registers the control-id script on every request, partial ones included, while the script
    /// files go into the header only on the first full load.
    /// </summary>
    protected void LogManagerOmnia_PreRender(object sender, System.EventArgs e)
    {
        OMNIA myMaster = (OMNIA)Master;

        // in case we need to access child controls in code behind, but we do not need them in UpdatePanel post back,
        // so we can optimaze the performance to call only ScriptManager.RegisterStartupScript, it does not cause the page to load twice
        ScriptManager.RegisterStartupScript(this, this.GetType(), "LogManagerStartup", GetClientScript(), true);

        // register script files in header if the page is first access, not the async post back
        if (!IsPostBack)
        {
            myMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            myMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            myMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nLogManager.js");
            myMaster.RegisterClientScriptResourceInHeader("Scripts/LogManager.js?refresh");
        }

        //Create and register controllers javascript
        if (ControllerID != "0")
        {
            string clientScript = "";
            clientScript += "var controllers = '" + HttpUtility.JavaScriptStringEncode(ControllerID) + "';";

            myMaster.RegisterClientScriptResourceInHeader(clientScript, false);
        }
    }

    /// <summary>
    /// Exports the ids the client script needs: UniqueID for the link buttons, which is the name
    /// ASP.NET postbacks use, and ClientID for the hidden fields, which is the id of the rendered
    /// element.
    /// </summary>
    protected string GetClientScript()
    {
        string clientScript = @"
            _btnRefreshPageID = '" + _btnRefreshPage.UniqueID + @"';
			_btnShowLogsID = '" + _btnShowLogs.UniqueID + @"';
            _btnRemoveLogID = '" + _btnRemoveLogs.UniqueID + @"';
            _hControllerID = '" + _hControllerId.ClientID + @"';
			_btnAddLogID = '" + _btnAddLog.UniqueID + @"';
			hSelectedValueId = '" + _hSelectedValue.ClientID + @"';";

        return clientScript;
    }

    /// <summary>
    /// Resets the form with the description NewLog and hdSelectedLog set to "0", so the next Save
    /// creates a log rather than updating one.
    /// </summary>
    protected void _btnAddLog_Click(object sender, EventArgs e)
    {
        clearFormControls(true);
    }

    /// <summary>
    /// Loads into the form the log whose id the client put into _hSelectedValue.
    /// </summary>
    protected void _btnShowLogs_Click(object sender, EventArgs e)
    {
        BindData();
    }

    protected void _btnRefreshPage_Click(object sender, EventArgs e)
    {
        // An empty field reaches here as "0" through ControllerID; any other non-numeric text
        // makes int.Parse throw.
        GetTLCName(int.Parse(ControllerID));
       
        // The button panel is shown only when the session's rights allow editing LOG_LIBRARY.
        if (!(OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("LOG_LIBRARY")))
        {
            panelButtons.Visible = false;
        }
        else
        {
            panelButtons.Visible = true;
        }

        pnlConfig.Visible = true;

        // Refreshes the two update panels so the label, button panel and config panel changes made
        // above reach the browser on this partial postback.
        _upConfig.Update();
        _upMenu.Update();

        // ControllerID has already passed int.Parse above, so only a number is placed into the
        // script call.
        ScriptManager.RegisterStartupScript(this, this.GetType(),
                  "ReloadGrid",
                  "LoadGridWithController(" + ControllerID + ")",
                  true);
    }

    protected void _btnRemoveLogs_Click(object sender, EventArgs e)
    {
        // _hSelectedValue must hold a numeric log id, otherwise int.Parse throws before anything
        // is deleted.
        int logID = int.Parse(_hSelectedValue.Value);

        WS_LogManager ws = new WS_LogManager();

        ws.DeleteLog(logID);

        // After the delete the selection value becomes -1, the form returns to a blank state and
        // the client runs CloseTab().
        _hSelectedValue.Value = "-1";
        clearFormControls(false);

        ScriptManager.RegisterStartupScript(this, this.GetType(),
                  "ReloadGrid",
                  "CloseTab()",
                  true);
    }

	/// <summary>
	/// Adds the typed input, either a whole number or a first-last range such as 4-6, keeps the
	/// table sorted by first number, and then merges entries that overlap or touch.
	/// </summary>
	private void _btnAddInput_Click(object sender, EventArgs e)
    {
        if (txtAddInput.Text.Trim() != "")
        {
            //Check and insert new input
            string strInput = txtAddInput.Text.Trim();
            DataTable tempInputTable = inputTable;

            // An identical text already in the table ends the handler with no change; 5 and 5-5
            // are different texts, so both get through this check.
            if (tempInputTable.Select("Input = '" + strInput.ToString() + "'").Length != 0)
                return;

            // Only the part before the first dash decides the position; Int32.Parse throws if that
            // part is not a whole number.
            int numInput = -1;
            if (strInput.IndexOf("-") > 0)
            {
                string[] strinp = strInput.Split(new char[]{'-'});
                numInput = Int32.Parse(strinp[0]);
            }
            else
            {
                numInput = Int32.Parse(strInput);
            }
							
            // The new row goes before the first existing row with a larger first number, or at the
            // end. Example: table 3-5, 8 and new 6 gives index 1 and the order 3-5, 6, 8.
            int nInsertIndex = -1;
            foreach (DataRow testRow in tempInputTable.Rows)
            {
                int numTable = -1;
                if (testRow["Input"].ToString().IndexOf("-") > 0)
                {
                    string[] strinpTable = testRow["Input"].ToString().Split(new char[]{'-'});
                    numTable = Int32.Parse(strinpTable[0]);
                }
                else
                {
                    numTable = Int32.Parse(testRow["Input"].ToString());
                }
								
                if (numInput < numTable && nInsertIndex < 0)
                {
                    nInsertIndex = tempInputTable.Rows.IndexOf(testRow);
                }
            }
            if (nInsertIndex == -1)
            {
                nInsertIndex = tempInputTable.Rows.Count;
            }
            DataRow inputRow = tempInputTable.NewRow();
            inputRow["Input"] = strInput;
            tempInputTable.Rows.InsertAt(inputRow, nInsertIndex);

            //Ordnung im Inputtable herstellen, evtl redundanzen entschärfen:
            DataRow previousRow = null;
            // Walks the sorted rows once and compares each row with the one before it. Fw and Lw
            // hold the first and last number of the current (act) and previous (pre) entry; a
            // single number has both equal.
            int inpAmount = tempInputTable.Rows.Count;
            for (int nTabApp = 0; nTabApp < inpAmount; nTabApp++)
            {
                if (previousRow == null)
                {
                    previousRow = tempInputTable.Rows[nTabApp];
                }
                else
                {
                    DataRow thisRow = tempInputTable.Rows[nTabApp];
                    int actFw = -1;
                    int actLw = -1;
                    int preFw = -1;
                    int preLw = -1;
                    if (thisRow["Input"].ToString().IndexOf("-") >= 0)
                    {
                        string[] strinpDown = thisRow["Input"].ToString().Split(new char[]{'-'});
                        actFw = Int32.Parse(strinpDown[0]);
                        actLw = Int32.Parse(strinpDown[1]);
                    }
                    else
                    {
                        actFw = Int32.Parse(thisRow["Input"].ToString());
                        actLw = Int32.Parse(thisRow["Input"].ToString());
                    }
                    if (previousRow["Input"].ToString().IndexOf("-") >= 0)
                    {
                        string[] strinpUp = previousRow["Input"].ToString().Split(new char[]{'-'});
                        preFw = Int32.Parse(strinpUp[0]);
                        preLw = Int32.Parse(strinpUp[1]);
                    }
                    else
                    {
                        preFw = Int32.Parse(previousRow["Input"].ToString());
                        preLw = Int32.Parse(previousRow["Input"].ToString());
                    }

                    // The current entry starts at or before the end of the previous one. When it
                    // starts exactly at that end they join: 3-5 followed by 5-7 turns the earlier
                    // row into 3-7 and deletes the 5-7 row.
                    if (actFw <= preLw)
                    {
                        //redundanz entdeckt:
                        if (actFw == preLw)
                        {
                            if (actFw < preFw)
                                preFw = actFw;
                            if (actLw > preLw)
                                preLw = actLw;

                            tempInputTable.BeginInit();
                            tempInputTable.Rows[nTabApp-1]["Input"] = preFw.ToString() + "-" + preLw.ToString();
                            tempInputTable.EndInit();
                            tempInputTable.Rows[nTabApp].Delete();
                        }
                        else if (preFw == preLw)
                        {
                            tempInputTable.Rows[nTabApp - 1].Delete();
                        }
                        else if (actFw == actLw)
                        {
                            tempInputTable.Rows[nTabApp].Delete();
                        }
                        else
                        {
                            if (actFw < preFw)
                                preFw = actFw;
                            if (actLw > preLw)
                                preLw = actLw;

                            tempInputTable.BeginInit();
                            tempInputTable.Rows[nTabApp - 1]["Input"] = preFw.ToString() + "-" + preLw.ToString();
                            tempInputTable.EndInit();
                            tempInputTable.Rows[nTabApp].Delete();
                        }
                        // One row of the pair was removed, so the count shrinks and the index
                        // steps back; previousRow then becomes the surviving row, which is
                        // compared with the next entry on the following pass.
                        inpAmount--;
                        nTabApp--;
                    }
                    previousRow = tempInputTable.Rows[nTabApp];
                }
            } //rof


            // Written back because the getter may have handed out a new table that is not yet in
            // ViewState.
            inputTable = tempInputTable;

            // Keeps the hidden count field in step with the number of rows after merging.
            hdInputsCount.Value = tempInputTable.Rows.Count.ToString();

            _dgInputs.DataSource = tempInputTable;
            _dgInputs.DataBind();
        }
    }

    /// <summary>
    /// Removes the entry whose text equals the command argument; nothing is removed unless exactly
    /// one row matches. The table, count field and grid are then refreshed the same way as in the
    /// add handler.
    /// </summary>
    void _dgInputs_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        if (e.CommandName == "Delete")
        {
            string strRowToDelete = e.CommandArgument.ToString();

            DataTable tempInputTable = inputTable;

            DataRow[] rowsToDelete = tempInputTable.Select("Input = '" + strRowToDelete.ToString() + "'");

            if (rowsToDelete.Length == 1)
            {
                tempInputTable.Rows[tempInputTable.Rows.IndexOf(rowsToDelete[0])].Delete();
            }

            inputTable = tempInputTable;

            hdInputsCount.Value = tempInputTable.Rows.Count.ToString();

            _dgInputs.DataSource = tempInputTable;
            _dgInputs.DataBind();
        }
    }
	
	/// <summary>
	/// Same algorithm as _btnAddInput_Click, applied to outputTable and its Output column; the
	/// examples there hold for outputs too.
	/// </summary>
	private void _btnAddOutput_Click(object sender, EventArgs e)
    {
        if (txtAddOUtput.Text.Trim() != "")
        {
            //Check and insert new input
            string strOutput = txtAddOUtput.Text.Trim();
            DataTable tempOutputTable = outputTable;

            if (tempOutputTable.Select("Output = '" + strOutput.ToString() + "'").Length != 0)
                return;

            int numOutput = -1;
            if (strOutput.IndexOf("-") > 0)
            {
                string[] strinp = strOutput.Split(new char[]{'-'});
                numOutput = Int32.Parse(strinp[0]);
            }
            else
            {
                numOutput = Int32.Parse(strOutput);
            }

            int nInsertIndex = -1;
            foreach (DataRow testRow in tempOutputTable.Rows)
            {
                int numTable = -1;
                if (testRow["Output"].ToString().IndexOf("-") > 0)
                {
                    string[] strinpTable = testRow["Output"].ToString().Split(new char[]{'-'});
                    numTable = Int32.Parse(strinpTable[0]);
                }
                else
                {
                    numTable = Int32.Parse(testRow["Output"].ToString());
                }

                if (numOutput < numTable && nInsertIndex < 0)
                {
                    nInsertIndex = tempOutputTable.Rows.IndexOf(testRow);
                }
            }
            if (nInsertIndex == -1)
            {
                nInsertIndex = tempOutputTable.Rows.Count;
            }
            DataRow outputRow = tempOutputTable.NewRow();
            outputRow["Output"] = strOutput;
            tempOutputTable.Rows.InsertAt(outputRow, nInsertIndex);

            //Ordnung im Inputtable herstellen, evtl redundanzen entschärfen:
            DataRow previousRow = null;
            int inpAmount = tempOutputTable.Rows.Count;
            for (int nTabApp = 0; nTabApp < inpAmount; nTabApp++)
            {
                if (previousRow == null)
                {
                    previousRow = tempOutputTable.Rows[nTabApp];
                }
                else
                {
                    DataRow thisRow = tempOutputTable.Rows[nTabApp];
                    int actFw = -1;
                    int actLw = -1;
                    int preFw = -1;
                    int preLw = -1;
                    if (thisRow["Output"].ToString().IndexOf("-") >= 0)
                    {
                        string[] strinpDown = thisRow["Output"].ToString().Split(new char[]{'-'});
                        actFw = Int32.Parse(strinpDown[0]);
                        actLw = Int32.Parse(strinpDown[1]);
                    }
                    else
                    {
                        actFw = Int32.Parse(thisRow["Output"].ToString());
                        actLw = Int32.Parse(thisRow["Output"].ToString());
                    }
                    if (previousRow["Output"].ToString().IndexOf("-") >= 0)
                    {
                        string[] strinpUp = previousRow["Output"].ToString().Split(new char[]{'-'});
                        preFw = Int32.Parse(strinpUp[0]);
                        preLw = Int32.Parse(strinpUp[1]);
                    }
                    else
                    {
                        preFw = Int32.Parse(previousRow["Output"].ToString());
                        preLw = Int32.Parse(previousRow["Output"].ToString());
                    }

                    if (actFw <= preLw)
                    {
                        //redundanz entdeckt:
                        if (actFw == preLw)
                        {
                            if (actFw < preFw)
                                preFw = actFw;
                            if (actLw > preLw)
                                preLw = actLw;

                            tempOutputTable.BeginInit();
                            tempOutputTable.Rows[nTabApp-1]["Output"] = preFw.ToString() + "-" + preLw.ToString();
                            tempOutputTable.EndInit();
                            tempOutputTable.Rows[nTabApp].Delete();
                        }
                        else if (preFw == preLw)
                        {
                            tempOutputTable.Rows[nTabApp - 1].Delete();
                        }
                        else if (actFw == actLw)
                        {
                            tempOutputTable.Rows[nTabApp].Delete();
                        }
                        else
                        {
                            if (actFw < preFw)
                                preFw = actFw;
                            if (actLw > preLw)
                                preLw = actLw;

                            tempOutputTable.BeginInit();
                            tempOutputTable.Rows[nTabApp - 1]["Output"] = preFw.ToString() + "-" + preLw.ToString();
                            tempOutputTable.EndInit();
                            tempOutputTable.Rows[nTabApp].Delete();
                        }
                        inpAmount--;
                        nTabApp--;
                    }
                    previousRow = tempOutputTable.Rows[nTabApp];
                }
            } //rof


            outputTable = tempOutputTable;

            hdOutputCount.Value = tempOutputTable.Rows.Count.ToString();

            _dgOutputs.DataSource = tempOutputTable;
            _dgOutputs.DataBind();
        }
    }

    /// <summary>
    /// Mirror of _dgInputs_ItemCommand for the output list.
    /// </summary>
    void _dgOutputs_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        if (e.CommandName == "Delete")
        {
            string strRowToDelete = e.CommandArgument.ToString();

            DataTable tempOutputTable = outputTable;

            DataRow[] rowsToDelete = tempOutputTable.Select("Output = '" + strRowToDelete.ToString() + "'");

            if (rowsToDelete.Length == 1)
            {
                tempOutputTable.Rows[tempOutputTable.Rows.IndexOf(rowsToDelete[0])].Delete();
            }

            outputTable = tempOutputTable;

            hdOutputCount.Value = tempOutputTable.Rows.Count.ToString();

            _dgOutputs.DataSource = tempOutputTable;
            _dgOutputs.DataBind();
        }
    }

    /// <summary>
    /// Creates or updates a log from the form. hdSelectedLog "0", set by clearFormControls, means
    /// no existing log is loaded, so AddLog creates one for the current controller and returns its
    /// id; otherwise the id comes from _hSelectedValue.
    /// </summary>
    private void _btnSave_Click(object sender, EventArgs e)
    {
        string description = txtDescription.Text;

        WS_LogManager ws = new WS_LogManager();
        // An empty description is sent to the service as null.
        if (description == "")
		  { description = null; }
			
        int logId;
        if (hdSelectedLog.Value == "0")
        {
            logId = ws.AddLog(int.Parse(ControllerID), description);
        }
        else
        {
            logId = int.Parse(_hSelectedValue.Value);
        }

        List<string> inputs = new List<string>();
        List<string> outputs = new List<string>();

        // Entries are sent as their stored text, ranges included, for example "3-7".
        foreach (DataRow input in inputTable.Rows)
        {
            inputs.Add(input["Input"].ToString());
        }
        foreach (DataRow output in outputTable.Rows)
        {
            outputs.Add(output["Output"].ToString());
        }

        int samplingPeriod;
        // An empty field falls back to 120, the same value clearFormControls writes into the box.
        if (txtSamplePeriod.Text != "")
        {
            samplingPeriod = int.Parse(txtSamplePeriod.Text);
        }
        else
        {
            samplingPeriod = 120;
        }

        ws.UpdateLog(logId, description, chkSignalGroups.Checked, chkDetectors.Checked, chkInputs.Checked, chkOutputs.Checked, samplingPeriod,inputs.ToArray(), outputs.ToArray());

        // Reloads the log from the service, then resets the form to a blank state with
        // hdSelectedLog "0" and asks the client to reload its grid.
        BindData();

        _upPanel.Update();

        clearFormControls(false);

        //aktualisiere grid
        ScriptManager.RegisterStartupScript(this, this.GetType(),
                  "ReloadGrid",
                  "LoadGrid()",
                  true);
    }

    /// <summary>
    /// Fills the form for the log id in _hSelectedValue. It clears the form first so the ViewState
    /// tables start empty; the loaded entries are appended, so without the reset they would be
    /// added to whatever rows were left from earlier.
    /// </summary>
    protected void BindData()
    {
        int logId = int.Parse(_hSelectedValue.Value);

        WS_LogManager ws = new WS_LogManager();

        //Reset Parameters
        clearFormControls(false);

        // Recording the id makes the next Save update this log instead of creating a new one.
        hdSelectedLog.Value = logId.ToString();

		  // Fetches the controller's whole log list and keeps only the row for this id; with no
		  // match the form stays cleared while hdSelectedLog still holds the id.
		  DataRow[] rows =  ws.GetLogs(int.Parse(ControllerID)).Select("LogID = " + logId.ToString());
        if (rows.Length >= 1)
        {
            DataRow row = rows[0];

            txtDescription.Text = row["Description"].ToString();
            chkSignalGroups.Checked = (bool)row["LogSignalGroups"];
            chkDetectors.Checked = (bool)row["LogDetectors"];
            chkInputs.Checked = (bool)row["LogInputs"];
            chkOutputs.Checked = (bool)row["LogOutputs"];
            txtSamplePeriod.Text = row["SamplingPeriod"].ToString();

            //Binde Logs
            DataTable tableLogIOInputs = ws.DisplayLogIO(logId, 1);
            DataTable tempInputTable = inputTable;

            foreach (DataRow row4 in tableLogIOInputs.Rows)
            {
                DataRow newRow = tempInputTable.NewRow();
                newRow["Input"] = row4["DisplayValue"];
                tempInputTable.Rows.Add(newRow);
            }

            inputTable = tempInputTable;

            hdInputsCount.Value = tempInputTable.Rows.Count.ToString();

            _dgInputs.DataSource = tempInputTable;
            _dgInputs.DataBind();

            //Binde Logs
            DataTable tableLogIOOutputs = ws.DisplayLogIO(logId, 0);
            DataTable tempOutputTable = outputTable;

            foreach (DataRow row5 in tableLogIOOutputs.Rows)
            {
                DataRow newRow = tempOutputTable.NewRow();
                newRow["Output"] = row5["DisplayValue"];
                tempOutputTable.Rows.Add(newRow);
            }

            outputTable = tempOutputTable;

            hdOutputCount.Value = tempOutputTable.Rows.Count.ToString();

            _dgOutputs.DataSource = tempOutputTable;
            _dgOutputs.DataBind();
        }

        _upConfig.Update();
    }

    /// <summary>
    /// Builds the controller caption and falls back to the numeric id when the name is empty.
    /// Example: id 12 with an empty name, location A and code B gives Controller: 12 'A' (B). If
    /// the lookup returns false, the label is emptied.
    /// </summary>
    private void GetTLCName(int controllerID)
    {
        WebDesktopApp.WS_Topology.WS_Topology2 ws_topo = new WebDesktopApp.WS_Topology.WS_Topology2();

        string tlcName, loation, externalCode;

        var controllerTemp = controllerID;

        if (ws_topo.GetControllerDescription(controllerTemp, out tlcName, out loation, out externalCode))
		  {
            _tlcLabel.Text = "Controller: ";
                  
            if (tlcName.Length > 0)
                _tlcLabel.Text += tlcName + " ";
			else
                _tlcLabel.Text += controllerTemp.ToString() + " ";
					 
            _tlcLabel.Text += "'" + loation + "' (" + externalCode + ")";
        }
		  else
		  {
            _tlcLabel.Text = "";
        }
    }

    /// <summary>
    /// Resets the form: signal groups and detectors checked, inputs and outputs unchecked, empty
    /// lists, sample period 120 and hdSelectedLog "0". setNewLog puts NewLog into the description
    /// instead of leaving it empty.
    /// </summary>
    private void clearFormControls(bool setNewLog)
    {
        hdSelectedLog.Value = "0";

        txtDescription.Text = (setNewLog) ? "NewLog" : "";
        chkSignalGroups.Checked = true;
        chkDetectors.Checked = true;
        chkInputs.Checked = false;
        // Storing null makes the next read of inputTable build a fresh empty table, so the count
        // below is 0 and the grid binds to no rows.
        inputTable = null;
        txtAddInput.Text = "";

        hdInputsCount.Value = inputTable.Rows.Count.ToString();

        _dgInputs.DataSource = inputTable;
        _dgInputs.DataBind();

        chkOutputs.Checked = false;
        outputTable = null;
        txtAddOUtput.Text = "";

        hdOutputCount.Value = outputTable.Rows.Count.ToString();

        _dgOutputs.DataSource = outputTable;
        _dgOutputs.DataBind();

        txtSamplePeriod.Text = "120";
    }

    #region Dialog
    /// <summary>
    /// Page method the client grid calls. PageNumber is the index of the first row, not a page
    /// count: with PageNumber 20 and MaximumRows 10 it returns rows 20 to 29. sArea carries the
    /// controller id, and int.Parse throws if it is not a number.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DatagridLog GetLogs(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        DatagridLog dataGrid = new DatagridLog();

        int controllerID = int.Parse(sArea);

        WS_LogManager ws = new WS_LogManager();

        DataTable logTable = ws.GetLogs(controllerID);

        DataRow[] rows;

        //Sort
        if (!String.IsNullOrEmpty(SortField))
        {
            // SortField and Direction form a DataTable sort string such as LogNumber DESC.
            rows = logTable.Select("", SortField + " " + Direction);
        }
        else
        {
            rows = logTable.Select();
        }

        int nToRead = 0;
        if (logTable != null)
        {
            // RowCount is the total over all pages, so the client can size its pager.
            dataGrid.RowCount = rows.Length;
            for (int i = PageNumber; i < rows.Length; i++)
            {
                // The check runs before each row is read, so at most MaximumRows rows (nToRead 0
                // to MaximumRows-1) are added before the loop breaks.
                if (nToRead++ >= MaximumRows)
                    break;

                DataRow row = rows[i];

                LogResult log = new LogResult();
                log.ID = Int32.Parse(row["LogID"].ToString());
                log.LogNumber = Int32.Parse(row["LogNumber"].ToString());
                log.Description = row["Description"].ToString();

                dataGrid.lstLogs.Add(log);
            }
        }
        return dataGrid;
    }

    #endregion

    /// <summary>
    /// Returns the access code for this page; LogSearch returns the same code.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "LOG_LIBRARY_ACCESS";
    }
}

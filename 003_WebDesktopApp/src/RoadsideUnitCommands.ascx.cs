/*
 * Builds the command panel for one or more roadside units and sends plan-activation and restart
 * commands, either at once or scheduled. The target ids live in view state and are appended by
 * AddRoadsideUnit. Page_Load builds the panel on the first request or when bForceReload is set. It
 * lists the unit descriptions and calls BuilControl, which fills the plan list and hides the
 * sections the rights do not allow, judged by the first unit's area. Both command buttons go
 * through _btnTlcCmd_Click, which validates the schedule into _dtExecTime and then dispatches by
 * button ID. Errors accumulate in _lError.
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

using System.Collections.Generic;


using RalviDex;

using WebDesktopApp.WS_Configuration;



/// <summary>
/// Summary description for PanelRoadSideUnitCommands.
/// </summary>
public class Controls_RoadsideUnitCommands : ObjectCommands
{
    protected Panel _pLinkCommands;
    protected HyperLink _deviceStatusLink;

    protected Panel _pUserCommands;

    #region Roadsideunit commands

    /// <summary>
    /// An empty array is returned when nothing is stored, so callers can read Length and loop
    /// without a null check.
    /// </summary>
    protected int[] vRoadsideUnitID
    {
        get        {
            if (ViewState["_vRoadsideUnitID"] != null)
            {
                return (int[])ViewState["_vRoadsideUnitID"];
            }
            else
            {
                return new int[0];
            }
        }
        set   { ViewState["_vRoadsideUnitID"] = value; }
    }

    protected Localize Localize1;
    protected Label _lblRoadsideUnitID;
    protected Panel _pSchedulingControls;
    protected Literal Literal1;
    protected RadioButton _rbExecNow;
    
    protected Localize Localize2;
    protected ImageButton imgScheduler;
    protected RadioButton _rbExecLater;
    protected Localize Localize3;
    protected Controls_DateTimePicker _tbScheduleTime;
    protected HtmlTableRow _pPlanRights1;
    protected ListBox _lbRsuPlans;
    protected HtmlTableRow _pPlanRights2;
    protected TextBox _tbMinutes;
    protected Button _btnRsuPlanCmd;
    protected HtmlTableRow _pRestart;     
    protected Button _btnRsuRestartCmd;
    protected HtmlTableRow _pNotes;      
    protected TextBox _tbCmdNote;
    protected Label _lError;

    /// <summary>
    /// This maps directly to the scheduling panel's visibility. BuilControl can still hide the
    /// panel afterwards.
    /// </summary>
    public bool ShowScheduleControls
    {
        get
        {
            return this._pSchedulingControls.Visible;
        }
        set
        {
            this._pSchedulingControls.Visible = value;
        }
    }

    #endregion

    /// <summary>
    /// The link itself is made visible on every render; whether it appears depends on its container
    /// _pLinkCommands.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        _deviceStatusLink.Visible = true;

        base.OnPreRender(e);
    }
    
    protected HtmlGenericControl _calendarContainer;
    protected Calendar _cExecDate;
     
    public bool bForceReload
    {
        get{
            bool result = false;

            // A stored value that Convert.ToBoolean cannot convert is swallowed and read as false.
            if (ViewState["_bRsuForceReload"] != null)
            {
                try
                {
                    result = Convert.ToBoolean(ViewState["_bRsuForceReload"]);
                }
                catch { }
            }

            return result;
        }
        set
        {
            ViewState["_bRsuForceReload"] = value;
        }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // The message label is reset on every request, so an error or the sent confirmation shows
        // only for the postback that produced it.
        _lError.Visible = false;
        _lError.Text = "";
        
        // registrazione funzioni javascript usate nella pagina
        Page.ClientScript.RegisterClientScriptInclude(GetType(), "UserCommandsInclude", "../Scripts/UserCommands.js");

        // inizializzazione del calendario dell schedulazione
        string initCalendar = "initCalendarPosition('" + this._calendarContainer.ClientID + "', '" + this._tbScheduleTime.ClientID + "');";
        // The script uses the client ids of the calendar and the picker and is registered on every
        // request, postbacks included.
        Page.ClientScript.RegisterStartupScript(this.GetType(), "RoadsideUnitCommandsStartup", initCalendar, true);

        if (!IsPostBack || bForceReload)
        {
            OMNIAPage o1 = (OMNIAPage)this.Page;
            this._lblRoadsideUnitID.Text = "";

            this._lblRoadsideUnitID.Text += this.BuildRSUInfo(vRoadsideUnitID);

            // Without COMMANDPANEL access the command area and calendar are hidden and BuilControl
            // is skipped, so the plan list is never filled.
            if (!OmniaUserRights.GetRightsFromSession(Session).UserCanAccess("COMMANDPANEL"))
            {
                _pUserCommands.Visible = false;
                this._calendarContainer.Visible = false;
            }
            else
            {
                BuilControl();
            }
            // The status-report link is built only for exactly one unit; with zero or several
            // units its panel is hidden.
            if (vRoadsideUnitID.Length == 1)
            {
                _deviceStatusLink.NavigateUrl = "javascript:parent.openWindow('sr','" + vRoadsideUnitID[0].ToString() + "','object=roadsideunit&id=" + vRoadsideUnitID[0].ToString() + "');";
            }
            else
            {
                _pLinkCommands.Visible = false;
            }

            //DISABILITO TEMPORANEAMENTE IL LINK PER COMMAND HISTORY
            _pLinkCommands.Visible = false;

            // Abilitazione utente per la visualizzazione dello scheduler comandi
            imgScheduler.Visible = OmniaUserRights.GetRightsFromSession(Session).UserCanAccess("COMMANDSCHEDULER");
        }
    }

    /// <summary>
    /// Each unit adds "id, description", with &lt;br/&gt; between units: ids 3 and 8 give "3,
    /// A&lt;br/&gt;8, B". An empty array gives an empty string.
    /// </summary>
    protected string BuildRSUInfo(int[] vRoadsideUnitID)
    {
        string ret = "";

        WebDesktopApp.WS_Topology.WS_Topology2 configWs = new WebDesktopApp.WS_Topology.WS_Topology2();
        for (int i = 0; i < vRoadsideUnitID.Length; i++)
        {
            int intersectionId = vRoadsideUnitID[i];

            string description = "";
            string code = "";
            configWs.GetRoadsideUnitDescription(intersectionId, out code, out description);

            ret += intersectionId.ToString();
            ret += ", " + description;
            if (i + 1 < vRoadsideUnitID.Length)
                ret += "<br/>";
        }

        return ret;
    }

    protected void _cExecDate_SelectionChanged(object sender, EventArgs e)
    {
        // The selected date is formatted with the current culture's short date and time patterns,
        // and the calendar closes after a pick.
        _tbScheduleTime.Text = _cExecDate.SelectedDate.ToShortDateString() + " " + _cExecDate.SelectedDate.ToShortTimeString();

        this._cExecDate.Visible = false;
    }

    protected void _rbExec_CheckedChanged(object sender, EventArgs e)
    {
        this._cExecDate.Visible = false;

        // Choosing "now" clears and locks the picker. Choosing "later" fills it with the current
        // time, which fails the one-minute check in _btnTlcCmd_Click unless the user moves it
        // forward.
        if (_rbExecNow.Checked)
        {
            this._tbScheduleTime.Text = "";
            this._tbScheduleTime.Enabled = false;
            this._tbScheduleTime.ReadOnly = true;
        }
        else
        {
            this._tbScheduleTime.InputedDateTime = DateTime.Now;
            this._tbScheduleTime.Enabled = true;
            this._tbScheduleTime.ReadOnly = false;
        }
    }

    #region Attached from code
    /// <summary>
    /// Ids are appended in order and duplicates are kept: existing {5} plus 9 gives {5, 9}. A new
    /// array is assigned back, so the view-state entry is replaced rather than changed in place.
    /// </summary>
    public void AddRoadsideUnit(int rsuId)
    {
        int[] curArray = vRoadsideUnitID;
        int count = 1;
        if (curArray != null)
        {
            count += curArray.Length;
        }
        int[] newArray = new int[count];
        if (curArray != null)
        {
            curArray.CopyTo(newArray, 0);
        }
        newArray[count - 1] = rsuId;

        vRoadsideUnitID = newArray;
    }
    #endregion

    /// <summary>
    /// Each click toggles the calendar's visibility.
    /// </summary>
    protected void _btnShowCalendar_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
    {
        if (!this._cExecDate.Visible)
        {
            this._cExecDate.Visible = true;
        }
        else
        {
            this._cExecDate.Visible = false;
        }
    }

    /// <summary>
    /// Only _btnTlcCmd_Click sets this, and only for scheduled commands. For an immediate command
    /// it keeps its default and is passed along with bScheduled false.
    /// </summary>
    protected DateTime _dtExecTime;
    protected void _btnTlcCmd_Click(object sender, EventArgs e)
    {
        bool bScheduled = false;

        // verifica se il comando è da lanciare immediatamente o schedulato
        if (_rbExecLater.Checked)
        {
            // verifica validita della data di schedulazione
            _dtExecTime = _tbScheduleTime.InputedDateTime.GetValueOrDefault(DateTime.MinValue);
            // A missing picker value becomes DateTime.MinValue and fails this check. The time must
            // be at least one minute ahead: at 10:00, 10:00:30 is rejected and 10:02 is accepted.
            if (_dtExecTime < DateTime.Now.Add(TimeSpan.FromMinutes(1)))
            {
                _lError.Text = AddErrorString(_lError.Text, GetGlobalResourceObject("WebResources", "ExecutionTimeNotValid").ToString());
                _lError.Visible = true;
                    
                return;
            }
            bScheduled = true;
        }

        // inivio comando
        switch ( ((Button)sender).ID )
        {
            case "_btnRsuPlanCmd":
                _btnRsuPlanCmd_Click(bScheduled);
                break;
            case "_btnRsuRestartCmd":
                _btnRsuRestartCmd_Click(bScheduled);
                break;
        }

        // The sent confirmation replaces the label only when no step above made an error visible.
        if (_lError.Visible == false)
        {
            _lError.Text = GetGlobalResourceObject("WebResources", "CommandSentLabel").ToString();
            _lError.Visible = true;
        }
    }

    public int RoadsideUnitCount()
    {
        return vRoadsideUnitID.Length;
    }


    protected void BuilControl()
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        int rsuid = 0;

        // The area and the plans come from the first unit. With no units, rsuid stays 0 and the
        // services are queried with 0.
        if (vRoadsideUnitID.Length != 0)
        {
            rsuid = vRoadsideUnitID[0];
        }

        WebDesktopApp.WS_Configuration.WS_Configuration configWs = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dtAreas = configWs.GetRoadsideUnitAreas(rsuid);
        int areaid = -1;
        foreach (DataRow r in dtAreas.Rows)
        {
            areaid = (int)r["AreaID"];
        }

        #region piani RSU

        // se non ho la lista di possibili piani carico dati 
        if (_lbRsuPlans.SelectedIndex < 0)
        {
            // The list is rebuilt only while nothing is selected, so a selected plan survives a
            // forced reload. The first row, PlanID -1 with empty text, is the "no plan" choice
            // that both the selection handler and the plan command treat as nothing to send.
            DataTable dt = new DataTable();
            dt.Columns.Add("PlanID");
            dt.Columns.Add("Description");
            DataRow row = dt.NewRow();
            row["PlanID"] = -1;
            row["Description"] = "";
            dt.Rows.Add(row);


            WebDesktopApp.WS_Topology.WS_Topology2 configWs2 = new WebDesktopApp.WS_Topology.WS_Topology2();
            WebDesktopApp.WS_Topology.OMNIA_workDataSet.GetRoadsideUnitPlanListDataTable rsuPlanDataTable = configWs2.GetRoadsideUnitPlanList(rsuid, true);
            foreach (WebDesktopApp.WS_Topology.OMNIA_workDataSet.GetRoadsideUnitPlanListRow r in rsuPlanDataTable.Rows)
            {
                row = dt.NewRow();
                row["PlanID"] = r.ProgressID;
                // Plan 2 named "Peak" with cycle 90 gives "2 - Peak (90 sec.)". An empty name, or
                // a null or zero cycle, drops that part.
                string tmp = r.ProgressID.ToString();
                if (r.Name.Length > 0)
                    tmp += " - " + r.Name;

                // The raw column is checked for DBNull before the typed CycleLength property is
                // read.
                if (r["CycleLength"] != DBNull.Value && r.CycleLength != 0)
                    tmp += " (" + r.CycleLength.ToString() + " sec.)";

                row["Description"] = tmp;
                dt.Rows.Add(row);
            }

            // only for one roadside unit

            if (vRoadsideUnitID.Length == 1
                && rsuPlanDataTable.Rows.Count > 0
                && rights.UserCan("ACTIVATE_PLAN", OmniaUserRights.OBJECT_TYPE.ROADSIDE_UNIT, areaid))
            {
                // Plans are offered only for a single unit that has at least one plan and
                // ACTIVATE_PLAN on its area. Otherwise the list is disabled and both plan rows are
                // hidden.
                _lbRsuPlans.DataSource = dt;
                _lbRsuPlans.DataTextField = "Description";
                _lbRsuPlans.DataValueField = "PlanID";
                _lbRsuPlans.DataBind();
            }
            else
            {
                _lbRsuPlans.Enabled = false;
                _pPlanRights1.Visible = false;
                _pPlanRights2.Visible = false;
            }

            _pRestart.Visible = rights.UserCan("EXECUTE_RESTART", OmniaUserRights.OBJECT_TYPE.ROADSIDE_UNIT, areaid);

            // When neither plan rows nor restart are visible, scheduling and notes are hidden too,
            // since no command is left to send.
            if (!_pPlanRights1.Visible && !_pRestart.Visible)
            {
                _pSchedulingControls.Visible = false;
                _pNotes.Visible = false;
            }
        }
        #endregion
    }

    protected void _btnRsuPlanCmd_Click(bool bScheduled)
    {
        int planNr = Convert.ToInt32(_lbRsuPlans.SelectedValue);
        
        // The blank "-1" entry skips sending without any error.
        if (planNr >= 0)
        {
            int cycleTime = 0;
            // The duration must be accepted by MyConvert.ToInt32 and be above zero; otherwise
            // PlanTimeErrorLabel is added and nothing is sent.
            if (!MyConvert.ToInt32(_tbMinutes.Text, ref cycleTime) || cycleTime <= 0)
            {
                _lError.Text = AddErrorString(_lError.Text, GetGlobalResourceObject("WebResources", "PlanTimeErrorLabel").ToString());
                _lError.Visible = true;
                
                return;
            }

            int rsuId = 0;
            // A plan command targets one unit only; with several ids, rsuId stays 0.
            if (vRoadsideUnitID.Length == 1)
            {
                rsuId = vRoadsideUnitID[0];
            }

            CommandManager cmdMng = new CommandManager();
            if (!cmdMng.SendRoadsideUnitPlanCommand(((OMNIAPage)Page).UserID, rsuId, planNr, cycleTime, _tbCmdNote.Text, bScheduled, _dtExecTime))
            {
                _lError.Text = AddErrorString(_lError.Text, cmdMng.LastErrorDescr);
                _lError.Visible = true;
            }
        }
    }

    protected void _btnRsuRestartCmd_Click(bool bScheduled)
    {
        CommandManager cmdMng = new CommandManager();
        // A restart goes to every selected unit in turn. Each failure appends its own error text
        // and the loop goes on to the next unit.
        for (int i = 0; i < vRoadsideUnitID.Length; i++)
        {
            if (!cmdMng.SendRoadsideUnitRestartCommand(((OMNIAPage)Page).UserID, vRoadsideUnitID[i], _tbCmdNote.Text, bScheduled, _dtExecTime))
            {
                _lError.Text = AddErrorString(_lError.Text, cmdMng.LastErrorDescr);
                _lError.Visible = true;
            }
        }
    }

    public void _lbRsuPlans_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // The duration box and send button are enabled only for a real plan. No selection or the
        // blank -1 entry disables both.
        if (_lbRsuPlans.SelectedValue.Length > 0 && Convert.ToInt32(_lbRsuPlans.SelectedValue) >= 0)
        {
            _tbMinutes.Enabled = true;
            _btnRsuPlanCmd.Enabled = true;
        }
        else
        {
            _tbMinutes.Enabled = false;
            _btnRsuPlanCmd.Enabled = false;
        }
    }
}

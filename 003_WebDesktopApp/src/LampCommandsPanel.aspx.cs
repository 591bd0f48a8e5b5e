/*
 * Shows one lamp's codes and lets the user assign the lamp to one of its controller's signal
 * groups. On first load the lamp id from the query string is kept in view state. BuildControl then
 * asks the topology service for the lamp's description and controller progress id, builds the
 * group table through GetData, binds it to the list and preselects the group whose progress id
 * matches. Clicking the command button sends the chosen group id and the stored lamp id back to
 * the service. Users without edit rights on junction views get a disabled list and no button.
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

using CommonLibrary;
using WS_Topology = WebDesktopApp.WS_Topology;

public partial class MgFunctions_LampCommandsPanel : OMNIAPage
{

	protected void Page_Load(object sender, EventArgs e) {

		
		// Hidden at the start of every request so a confirmation or error from an earlier round
		// trip does not linger after a postback.
		lblMessage.Visible = false;

		if (!Page.IsPostBack) {

			// With no lampId in the query the content panel is hidden and an error shown, and
			// LampId stays at its default of 0.
			if (Request["lampId"] == null) {
				ShowError(GetGlobalResourceObject("WebResources", "ErrorSelectObject").ToString());
				return;
			}

			// Kept in view state so postback handlers read it through LampId instead of the
			// request.
			LampId = int.Parse(Request["lampId"]);
			BuildControl();
		}

	}

	/// <summary>
	/// The selected value is 0 when the unassigned first row is chosen. The confirmation is shown
	/// only when the service returns true; otherwise the label stays hidden from Page_Load.
	/// </summary>
	public void btnGroupCmd_Click(object sender, EventArgs e) {
		using (WS_Topology.WS_Topology2 wsOmniaTopology = new WS_Topology.WS_Topology2()) {

			int groupId = int.Parse(lbGroups.SelectedValue);

			if (wsOmniaTopology.UpdateLampGroup(LampId, groupId)) {
				lblMessage.Text = GetGlobalResourceObject("WebResources", "SignalGrupUpdatedLabel").ToString();
				lblMessage.ForeColor = System.Drawing.Color.Black;
				lblMessage.Visible = true;
			}
		}
	}

	/// <summary>
	/// Picking another group clears an earlier confirmation.
	/// </summary>
	protected void lbGroups_SelectedIndexChanged(object sender, EventArgs e) {
		lblMessage.Visible = false;
	}

	/// <summary>
	/// Returns 0 when nothing was stored, as on a page opened without a lampId.
	/// </summary>
	public int LampId {
		get {
			if (ViewState["lampId"] != null)
				return (int)ViewState["lampId"];
			return 0;
		}
		set { ViewState["lampId"] = value; }
	}

	public void BuildControl() {
		int lampId = LampId;

		string strDescription = string.Empty;
		int controllerProgressId = 0;
		string strExtendedDescription = string.Empty;
		string tlcCode = string.Empty;

		//Prelevo l'id del controllore associato alla lampada
		using (WS_Topology.WS_Topology2 wsOmniaTopology = new WS_Topology.WS_Topology2()) {
			// controllerProgressId is later matched against the groupProgressId column to decide
			// which group to preselect.
			wsOmniaTopology.GetLampDescription(lampId, out tlcCode, out controllerProgressId, out strDescription, out strExtendedDescription);
		}

		lblLampCodeValue.Text = strExtendedDescription;

		DataTable dt = GetData();
		lbGroups.DataTextField = "description";
		lbGroups.DataValueField = "signalGroupId";
		lbGroups.DataSource = dt;
		lbGroups.DataBind();

		// Example: a row with groupProgressId 3 and signalGroupId 57 turns a progress id of 3 into
		// 57; no match gives 0, the unassigned row.
		int signalGroupId = GetSignalGroupIdFromProgressId(dt, controllerProgressId);
		try {
			// Assigning a SelectedValue that is not in the list throws, and the catch keeps the
			// list's default selection.
			lbGroups.SelectedValue = signalGroupId.ToString();
		}
		catch {
			// non faccio nulla (può succedere se un controllore non presenta gruppi)
		}

		lblTlcCodeValue.Text = tlcCode;

		// Controllo dei diritti utente
		OmniaUserRights UserRights = OmniaUserRights.GetRightsFromSession(Session);
		// Without edit rights the user still sees the current assignment but cannot change it.
		if (!UserRights.UserCanEdit("JUNCTIONVIEW")) {
			this.btnGroupCmd.Visible = false;
			this.lbGroups.Enabled = false;
		}
	}

	private int GetSignalGroupIdFromProgressId(DataTable dt, int progressId) {

		string strExp = "groupProgressId={0}";
		// The filter reads, for example, "groupProgressId=3"; only the first matching row is used.
		DataRow[] rows = dt.Select(string.Format(strExp, progressId));
		if (rows.Length == 0)   // nessun progressId trovato
			return 0;

		return (int)rows[0]["signalGroupId"];
	}

	private void ShowError(string strError) {
		pnlContent.Visible = false;
		lblMessage.Visible = true;
		lblMessage.Text = strError;
		lblMessage.ForeColor = System.Drawing.Color.Red;
	}

	private DataTable GetData() {
		int lampId = LampId;
		string[] signalGroupStrList;

		//Prelevo l'id del controllore associato alla lampada
		using (WS_Topology.WS_Topology2 wsOmniaTopology = new WS_Topology.WS_Topology2()) {
			int controllerId = wsOmniaTopology.GetControllerFromLamp(lampId);
			signalGroupStrList = wsOmniaTopology.GetControllerObjectList(controllerId);
		}

		// Costruisco la tabella delle signalgroup con la prima riga a zero;
		DataTable dt = new DataTable();
		dt.Columns.Add("signalGroupId", typeof(int));
		dt.Columns.Add("groupProgressId", typeof(int));
		dt.Columns.Add("description", typeof(string));

		// A fixed first row with id 0 and progress id 0 means the list always has at least one
		// entry, and a progress id of 0 selects it.
		DataRow newRow = dt.NewRow();
		newRow["signalGroupId"] = 0;
		newRow["groupProgressId"] = 0;
		newRow["description"] = GetGlobalResourceObject("WebResources", "Unassigned").ToString();
		dt.Rows.Add(newRow);

		for (int i = 0; i < signalGroupStrList.Length; i++) {
			// Each string from the service is turned into an object; entries that are not
			// SignalGroup are skipped.
			OmniaUIObject uiObj = OmniaUIObject.CreateObject(signalGroupStrList[i]);

			if (uiObj is SignalGroup) {
				SignalGroup signalGroup = (SignalGroup)uiObj;

				newRow = dt.NewRow();
				newRow["signalGroupId"] = signalGroup.objectId;
				newRow["groupProgressId"] = signalGroup._iProgressId;
				newRow["description"] = signalGroup.ExtendedDescription;
				dt.Rows.Add(newRow);
			}
		}
		return dt;
	}

	public override string GetPageAccessFunctionCode() {
		return null;
	}
}

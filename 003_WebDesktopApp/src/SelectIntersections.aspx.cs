/*
 * Lists intersections from the topology service in a grid and records the one the user picks. Each
 * string from GetNewIntersectionList is turned into an Intersection, and four of its fields are
 * copied into a table for binding. Selecting a row stores its first cell's link text in a hidden
 * field. The client ids of that field and of the auto-update button are handed to the browser
 * script. The update button clears the selection and reloads the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using CommonLibrary;
using WS_Topology = WebDesktopApp.WS_Topology;

public partial class SelectIntersections : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e) {
		if (!IsPostBack) {
			// Registered and filled only on first load; later reloads go through _btnUpdate_Click.
			ClientScript.RegisterStartupScript(GetType(), "InitClientScript", InitClientScript(), true);
			InitTable();
		}       
       
		// Registered on every load through ScriptManager, so the client variable is set again
		// after each partial update.
		ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "init", "_bntAutoUpdate='" + _bntAutoUpdate.ClientID + "' ;", true);
	}

	public void _btnUpdate_Click(Object sender, EventArgs e) {
		// Deseleziono exp trovata
		_dgIntersections.SelectedIndex = -1;
		// Reloads from the service, so intersections added since the last load appear.
		InitTable();
	}

	protected string InitClientScript() {
		return "\r\n\t\t\t_selectedFieldId = '" + _selectedId.ClientID + "';";
	}

	public void _dgIntersections_ItemCommand(object source, DataGridCommandEventArgs e) {
		if (e.CommandName == "SelectItem") {
			_dgIntersections.SelectedIndex = e.Item.ItemIndex;
			// The text of the LinkButton in the first cell becomes the selected id.
			_selectedId.Value = ((LinkButton)e.Item.Cells[0].Controls[0]).Text;
		}
	}

	protected void InitTable() {
		WS_Topology.WS_Topology2 wsOmniaTopology = new WS_Topology.WS_Topology2();

		//Prendo la lista delle intersezioni del database
		string[] intersectionList = wsOmniaTopology.GetNewIntersectionList();
		//Creo un array di intersezioni della dimensione della lista di stringhe xml
		Intersection[] inters = new Intersection[intersectionList.Length];

		//Deserializzo la stringa xml in un oggetto intersezione
		for (int i = 0; i < intersectionList.Length; i++) {
			// The cast requires every string to produce an Intersection; any other object type
			// throws here.
			inters[i] = (Intersection)OmniaUIObject.CreateObject(intersectionList[i]);
		}

		// The columns have no type given, so they hold strings.
		DataTable dt = new DataTable();
		dt.Columns.Add("IntersectionId");
		dt.Columns.Add("Description");
		dt.Columns.Add("ControllerId");
		dt.Columns.Add("ControllerDescription");

		//popolo il datagrid e gli passo gli oggetti Intersection
		foreach (Intersection obj in inters) {
			DataRow newRow = dt.NewRow();
			newRow["IntersectionId"] = obj.objectId;
			newRow["Description"] = obj._strDescription;
			newRow["ControllerId"] = obj._iControllerId;
			newRow["ControllerDescription"] = obj._strControllerDescription;
			dt.Rows.Add(newRow);
		}

		_dgIntersections.DataSource = dt;
		_dgIntersections.DataBind();
	}
}

/*
 * Saves the map view the user is looking at. On first load the page records the panel id from the
 * query string and registers a client script with the description box's client id and a localized
 * error text. Saving reads the centre x, y and scale from hidden fields, runs the centre through
 * Global.GetCoordinateUnConverter and sends everything to the access service. The outcome is
 * written to _bResult as "1" or "-1" for the browser to read.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CommonLibrary;
using WS_Access = WebDesktopApp.WS_Access;

public partial class MgFunctions_SaveUserView : OMNIAPage
{

	public string PanelID {
		get {
			if (ViewState["PanelID"] != null)
				return ViewState["PanelID"].ToString();
			// Returns an empty string when no ID was stored.
			return "";
		}
		set { ViewState["PanelID"] = value; }
	}

	protected void Page_Load(object sender, EventArgs e) {

		if (!Page.IsPostBack) {
			Page.ClientScript.RegisterClientScriptBlock(GetType(), "InitScript", GetInitScript(), true);
			PanelID = Request["ID"];
		}

		// Labels are set on every request, postbacks included.
		Localize1.Text = HttpContext.GetGlobalResourceObject("WebResources", "MgSaveViewDescriptionLabelTitle").ToString();
		Localize2.Text = HttpContext.GetGlobalResourceObject("WebResources", "MgSaveViewDescriptionLabelTitle").ToString();
		_btnCancel.Text = HttpContext.GetGlobalResourceObject("WebResources", "MgSaveViewCancelLabel").ToString();
		_btnSave.Text = HttpContext.GetGlobalResourceObject("WebResources", "MgSaveViewSaveLabel").ToString();
	}

	public void _btnSave_Click(Object sender, EventArgs e) {
		if (doSave()) {
			_bResult.Value = "1";
		}
		else {
			_bResult.Value = "-1";
		}
	}

	/// <summary>
	/// Defines two client variables: the client id of the description box and the localized error
	/// text.
	/// </summary>
	protected string GetInitScript() {
		return @"
			_txtId			= '" + _tbDescription.ClientID + @"';
			_strErrMsg	= '" + GetGlobalResourceObject("WebResources", "MgSaveViewErrorString").ToString() +
					@"';
		";
	}

	protected bool doSave() {
		bool ok = false;

		// Any exception, from number parsing, conversion or the service call, yields false, which
		// _btnSave_Click reports as "-1".
		try {

			WS_Access.WS_Access2 wsOmniaAccess = new WS_Access.WS_Access2();

			// Get map center convertor
			ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation theConvertor = Global.GetCoordinateUnConverter();

			double x = MyConvert.ToDouble(_mapX.Value);
			double y = MyConvert.ToDouble(_mapY.Value);
			double scale = MyConvert.ToDouble(_mapScale.Value);

			double[] point = new double[] { x, y };
			// convert
			double[] newPoint = theConvertor.MathTransform.Transform(point);

			x = newPoint[0];
			y = newPoint[1];

			ok = wsOmniaAccess.SaveUserView(UserID, _tbDescription.Text, x, y, scale);
		}
		catch {
			ok = false;
		}

		return ok;
	}

	public override string GetPageAccessFunctionCode() {
		return null;
	}
}

/*
 * Lists the current user's saved map views in a grid and deletes them on request. BuildTable
 * fetches the views from the access service, runs each row's map centre through
 * Global.GetCoordinateConverter and binds the result. SaveUserView stores centres after running
 * them through Global.GetCoordinateUnConverter. BuildTable runs again after each delete so the
 * grid matches the service.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using WS_Access = WebDesktopApp.WS_Access;


public partial class MgFunctions_ListUserView : OMNIAPage
{
	protected void Page_Load(object sender, EventArgs e) {

		// On postbacks the grid is rebound only by ImageButton_Command after a delete.
		if (!Page.IsPostBack) {
			BuildTable();
		}
	}

	public override string GetPageAccessFunctionCode() {
		return null;
	}

	protected void BuildTable() {

		WS_Access.WS_Access2 wsOmniaAccess = new WS_Access.WS_Access2();

		// Get map center convertor
		ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation theConvertor = Global.GetCoordinateConverter();

		_viewLabel.Text = GetGlobalResourceObject("WebResources", "MgListViewTitle").ToString();
		_dgViews.Columns[0].HeaderText = HttpContext.GetGlobalResourceObject("WebResources", "MgSelectIntersectionsDescription").ToString();

		WS_Access.OMNIA_workDataSet.MapGuideGetUserViewsDataTable dt = wsOmniaAccess.GetUserViews(UserID);

		// The centre values are overwritten in the data table itself, so the grid shows converted
		// coordinates, not the stored ones.
		foreach (DataRow mgRow in dt.Rows) {

			double MapCenterX = (double)mgRow["MapCenterX"];
			double MapCenterY = (double)mgRow["MapCenterY"];
			double[] point = new double[] { MapCenterX, MapCenterY };
			// convert
			double[] newPoint = theConvertor.MathTransform.Transform(point);

			mgRow["MapCenterX"] = newPoint[0];
			mgRow["MapCenterY"] = newPoint[1];
		}

		_dgViews.DataSource = dt;
		_dgViews.DataBind();

	}

	/// <summary>
	/// CommandArgument carries the view id, and only the "Delete" command has any effect.
	/// </summary>
	public void ImageButton_Command(Object sender, CommandEventArgs e) {
		int viewId = Convert.ToInt32(e.CommandArgument);
		WS_Access.WS_Access2 wsOmniaAccess = new WS_Access.WS_Access2();

		if (e.CommandName == "Delete") {
			wsOmniaAccess.DeleteUserView(UserID, viewId);
			BuildTable();
		}
	}
}

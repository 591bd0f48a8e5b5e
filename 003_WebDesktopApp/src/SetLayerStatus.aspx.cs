/*
 * Sets the visibility and selectability of layers in a MapGuide map from a posted form. The form
 * is expected to carry SESSION and MAPNAME first. Every later field's key is a layer name and its
 * value reads "visible/selectable", for example "true/false". The page opens a site connection
 * with the session, loads the map, updates each layer it finds and saves the map. Errors are
 * swallowed and nothing is reported back.
 */
using System;
using System.Web;
using System.Configuration;

using OSGeo.MapGuide;

public partial class MgFunctions_SetLayerStatus : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e) {
		if (!IsPostBack)
			SetLayerVisibility();
	}

	protected void SetLayerVisibility() {
		LayerDef[] layers = BuildLayerArray();

		string szMapGuideExtDir = ConfigurationManager.AppSettings["MapGuideExtensionDir"];

		string strSession = Request.Form["SESSION"];
		string strMapName = Request.Form["MAPNAME"];

		try {

			// The extension directory setting is joined to the file name directly, so it must end
			// with a path separator.
			MapGuideApi.MgInitializeWebTier(szMapGuideExtDir + @"webconfig.ini");

			MgUserInformation usrInfo = new MgUserInformation(strSession);

			MgSiteConnection site = new MgSiteConnection();
			site.Open(usrInfo);

			MgResourceService resourceService = (MgResourceService)site.CreateService(MgServiceType.ResourceService);

			MgMap map = new MgMap();
			map.Open(resourceService, strMapName);

			MgLayerCollection col = map.GetLayers();

			foreach (LayerDef layer in layers) {
				MgLayer mgLayer = (MgLayer)col.GetItem(layer._strLayerName);

				// Only layers found in the map are changed.
				if (mgLayer != null) {
					mgLayer.SetVisible(layer._bVisible);
					mgLayer.SetSelectable(layer._bSelectable);
				}
			}

			// Saving writes the changes back to the session's map resource.
			map.Save(resourceService);
		}
		catch {
		}
	}

	private LayerDef[] BuildLayerArray() {
		// Skips the first two form fields, taken as SESSION and MAPNAME. Example: five posted
		// fields give three layers.
		LayerDef[] layers = new LayerDef[Request.Form.Count - 2];

		for (int i = 2; i < Request.Form.Count; i++) {
			layers[i - 2] = new LayerDef();
			layers[i - 2]._strLayerName = Request.Form.GetKey(i);

			// Example: "true/false" makes the layer visible but not selectable; Convert.ToBoolean
			// accepts "true" and "false" in any case.
			string[] buffer = Request.Form[i].Split('/');

			layers[i - 2]._bVisible = Convert.ToBoolean(buffer[0]);
			layers[i - 2]._bSelectable = Convert.ToBoolean(buffer[1]);
		}

		return layers;
	}

	private class LayerDef
	{
		public string _strLayerName;
		public bool _bVisible;
		public bool _bSelectable;

		public LayerDef() {
			_strLayerName = "";
			_bVisible = false;
			_bSelectable = false;
		}
	}

}

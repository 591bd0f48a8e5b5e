/*
 * Builds the body of a map popup for one selected object. On a first load it reads the query
 * string (tab, omniatype, objectid, layerid, code, options, description, condition, almid,
 * startdate, enddate), fetches that object's data and fills the matching server-side panels,
 * labels and repeaters. Data comes from the WS_Configuration, WS_Diagnostic2, WS_Status2,
 * WS_Topology2 and WS_Gartatro service classes, from map layers loaded through MapHelper, from
 * DiagnosticGatewayCalls or DiagnosticGatewayApi, and from HTTP endpoints read directly. Page_Load
 * first sets the shared static gateway address fields and the sd/ed time window, and the branches
 * after that read them. Helper methods turn rows into HTML tables for alarms, emergencies, engaged
 * vehicles, controller parameters and external assets, and every displayed date goes through
 * GetDateTimeFormatted.
 */
using log4net.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Diagnostic;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Topology;
using WS_Configuration = WebDesktopApp.WS_Configuration;
using WS_Diagnostic = WebDesktopApp.WS_Diagnostic;
using WS_Gartatro = WebDesktopApp.WS_Gartatro;

public partial class MapViewPopupContent : OMNIAPage
{
	/// <summary>
	/// Static, so every instance of this page in the process shares one value. Each first
	/// (non-postback) load overwrites it with the "DiagnosticGatewayApiAddress" system parameter,
	/// and the alarm branches pass it to DiagnosticGatewayCalls. A postback skips that assignment,
	/// so it keeps whatever value the most recent first load stored.
	/// </summary>
	private static string urlDiagnosticGatewayApiAddress = "";
	/// <summary>
	/// The gateway address with "Diagnostic/GetDataTable/" appended, or empty when the address is
	/// empty; an address "G/" gives "G/Diagnostic/GetDataTable/". The parking house, parking sign
	/// and LPR alarm branches compare it with "" to choose between WS_Diagnostic2 and the gateway.
	/// The LPR branch also hands it to DiagnosticGatewayApi.
	/// </summary>
	private static string urlDGApiSPWithoutParams = "";

	/// <summary>
	/// Optional start of the time window, taken from the startdate parameter. It is null when that
	/// parameter is absent, empty or the literal text "null". Both GetLayer overloads,
	/// MapHelper.GetLayer and several service calls receive it unchanged.
	/// </summary>
	private DateTime? sd;

	/// <summary>
	/// Optional end of the time window, from enddate, with the same null rules as sd. Besides the
	/// layer and alarm queries, it also feeds the VMS sign lookup, the parking sign picture's
	/// measure time, the environment measure time and the work-on-site query.
	/// </summary>
	private DateTime? ed;

	/// <summary>
	/// One engaged vehicle for the "vehicles" tab. The LINQ join in Page_Load creates the
	/// instances, and AddEngagedVehiclesToPanel turns each one into a table row.
	/// </summary>
	private class VehicleItem
	{
		/// <summary>
		/// VehicleID from the configured vehicles list; AddEngagedVehiclesToPanel places it in the
		/// row icon's onclick call.
		/// </summary>
		public int id;

		/// <summary>
		/// Display text built by GetVehicleEngagedName from the external code and the description.
		/// </summary>
		public string desc;
	}

	/// <summary>
	/// Only the VMS status branch sets this, from the text that WS_Status2.GetShowVms returns. Text
	/// that bool.TryParse rejects leaves it false, and every other branch leaves it at its default.
	/// </summary>
	protected bool showVmsSnap
	{
		get;
		set;
	}

	/// <summary>
	/// Only the camera status branch sets this, from WS_Status2.GetShowCamera. Unparsable text
	/// gives false.
	/// </summary>
	protected bool showCameraSnap
	{
		get;
		set;
	}

	/// <summary>
	/// Only the "misticevent" status branch sets this, from
	/// WS_Configuration.GetReliabilityEventField. The reliability value itself is filled in
	/// UpdateGartatroEvtModelStatusTab.
	/// </summary>
	protected bool showReliabilityField
	{
		get;
		set;
	}

	/// <summary>
	/// Registers resources on every request. Then, only on a first load, it parses the time window
	/// and dispatches on tab and, for the status, alarms and control tabs, on omniatype as well.
	/// Most branches make their panel visible before fetching data, so a branch that finds no
	/// layer, item or row still shows its panel with empty values. A tab or omniatype value that
	/// matches no case leaves every panel at its markup default.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// These registrations sit outside the IsPostBack test, so they also run on postbacks.
		RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "ext/resources/css/ext-all.css");
		RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "ext341/resources/css/xtheme-gray.css");
		RegisterClientStyleResourceInHeader("../WebData/UI/applications.css");
		RegisterClientScriptResourceInHeader("Applications.ashx?target=window");
		// Everything below runs only when IsPostBack is false. On a postback no data is fetched
		// and no label is refilled here.
		if (!IsPostBack)
		{
			string text = Request["startdate"];
			string text2 = Request["enddate"];
			WS_Configuration.WS_Configuration systemConfiguration = new WS_Configuration.WS_Configuration();
			// The parameter is read once per first load with "" as the default. An empty value
			// makes both static gateway fields empty.
			urlDiagnosticGatewayApiAddress = systemConfiguration.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();
			urlDGApiSPWithoutParams = ((!(urlDiagnosticGatewayApiAddress == "")) ? (urlDiagnosticGatewayApiAddress + "Diagnostic/GetDataTable/") : "");
			// Dates arrive URL-encoded and may be the literal text "null"; that text and an empty
			// value both leave the field null. Parsing uses the invariant culture. No handler
			// wraps DateTime.Parse, so text it cannot read throws out of Page_Load.
			if (!string.IsNullOrEmpty(text) && text != "null")
			{
				text = HttpContext.Current.Server.UrlDecode(text);
				sd = DateTime.Parse(text, CultureInfo.InvariantCulture);
			}
			if (!string.IsNullOrEmpty(text2) && text2 != "null")
			{
				text2 = HttpContext.Current.Server.UrlDecode(text2);
				ed = DateTime.Parse(text2, CultureInfo.InvariantCulture);
			}
			// Request["tab"] is dereferenced directly, so the parameter must be present. The
			// handled tabs are status, alarms, workonsite, control, vehicles, emergency and notes.
			switch (Request["tab"].ToString())
			{
			case "status":
			{
				panelStatus.Visible = true;
				// Each omniatype case fills one status panel. Most of them read values from a map
				// layer item or from the first row a service returns.
				switch (Request["omniatype"].ToString())
				{
				case "tunnel":
				{
					panelTunnel.Visible = true;
					DiagnosticGatewayCalls diagnosticGatewayCalls5 = new DiagnosticGatewayCalls();
					// Fetches every tunnel, with "-1" as the id argument, and then filters locally
					// by TunnelID. The object id is parsed to int and printed with the invariant
					// culture so that the Select expression holds a plain number. A non-numeric id
					// throws, and so does the [0] index when no row matches.
					DataTable devices = diagnosticGatewayCalls5.GetDevices("DG_GetTunnels", "MV", "", "-1", null, null, "", "");
					if (devices != null && devices.Rows.Count > 0)
					{
						DataRow dataRow3 = devices.Select("TunnelID = " + int.Parse(Request["objectid"].ToString()).ToString(CultureInfo.InvariantCulture))[0];
						tunnelCode.Text = dataRow3["Code"].ToString();
						tunnelStatus.Text = dataRow3["Status"].ToString();
						tunnelOpMode.Text = dataRow3["OperativeMode"].ToString();
						activeScenario.Text = "";
						tunnelLatitude.Text = dataRow3["WGS84Latitude"].ToString();
						tunnelLongitude.Text = dataRow3["WGS84Longitude"].ToString();
						tunnelLastUpdate.Text = dataRow3["LastUpdateTime"].ToString();
					}
					break;
				}
				case "controller":
				{
					panelControllerStatus.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					// C# overload resolution binds this two-argument call to GetLayer(layerid,
					// sCaller), because that overload needs no default filled in. The object id
					// therefore lands in sCaller and does not reach MapHelper. The item is then
					// looked up by objectid in the layer's Items.
					OmniaLayer layer3 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString());
					if (layer3 != null)
					{
						omniaLayerItem7 = layer3.Items[Request["objectid"].ToString()];
					}
					if (omniaLayerItem7 != null)
					{
						UpdateControllerStatusTab(omniaLayerItem7);
						// For the iv_controllers layer the roadside unit rows are hidden after
						// UpdateControllerStatusTab has run, which overrides whatever that method
						// showed for them.
						if (Request["layerid"].ToString() == "iv_controllers")
						{
							roadsideUnitExternalCodeRow.Visible = false;
							roadsideUnitLastUpdateRow.Visible = false;
							roadsideUnitPlanRow.Visible = false;
							roadsideUnitStatusRow.Visible = false;
							roadsideUnitTypeRow.Visible = false;
						}
					}
					break;
				}
				case "roadsideunit":
				{
					panelControllerStatus.Visible = true;
					// -1 marks an unusable id. If objectid does not parse, the empty catch
					// swallows the error and num stays -1, so both the lookup and the row hiding
					// below are skipped. An objectid of literally -1 is handled the same way.
					int num = -1;
					try
					{
						num = int.Parse(Request["objectid"].ToString());
					}
					catch
					{
					}
					if (num != -1)
					{
						DataTable dataTable3 = new WS_Diagnostic.WS_Diagnostic2().NGetRsuStatusById(num);
						if (dataTable3 != null && dataTable3.Rows.Count > 0)
						{
							string val = string.Empty;
							string val2 = string.Empty;
							string val3 = string.Empty;
							string val4 = string.Empty;
							string val5 = string.Empty;
							string val6 = string.Empty;
							string val7 = string.Empty;
							int num2 = 0;
							// Progress IDs 0 and -1 count as "no plan", so a plan name is never
							// shown on its own. For example, ID 3 with name "Peak" gives "3 -
							// Peak", ID 3 with no name gives "3", and ID 0 with name "Peak" gives
							// an empty cell.
							if (dataTable3.Rows[0]["RoadsideUnitPlanProgressID"] != DBNull.Value)
							{
								num2 = (int)dataTable3.Rows[0]["RoadsideUnitPlanProgressID"];
							}
							if (dataTable3.Rows[0]["RoadsideUnitPlanName"] != DBNull.Value)
							{
								val4 = (string)dataTable3.Rows[0]["RoadsideUnitPlanName"];
							}
							if (num2 != 0 && num2 != -1)
							{
								val3 = num2.ToString();
								if (!string.IsNullOrEmpty(val4))
								{
									val3 = val3 + " - " + val4;
								}
							}
							if (dataTable3.Rows[0]["RoadsideUnitType"] != DBNull.Value)
							{
								val2 = (string)dataTable3.Rows[0]["RoadsideUnitType"];
							}
							if (dataTable3.Rows[0]["RoadsideUnitExternalCode"] != DBNull.Value)
							{
								val = (string)dataTable3.Rows[0]["RoadsideUnitExternalCode"];
							}
							if (dataTable3.Rows[0]["StatusDescription"] != DBNull.Value)
							{
								// LocalizeString looks the status text up as a resource key and
								// falls back to the raw text when no translation is found.
								val5 = LocalizeString((string)dataTable3.Rows[0]["StatusDescription"]);
							}
							// Coordinates are shown only when both columns hold values; if either
							// is null, both cells stay empty.
							if (dataTable3.Rows[0]["Longitude"] != DBNull.Value && dataTable3.Rows[0]["Latitude"] != DBNull.Value)
							{
								val6 = dataTable3.Rows[0]["Longitude"].ToString();
								val7 = dataTable3.Rows[0]["Latitude"].ToString();
							}
							roadsideUnitExternalCode.Text = val;
							roadsideUnitStatus.Text = val5;
							controllerCoordinateX.Text = val6;
							controllerCoordinateY.Text = val7;
							roadsideUnitPlan.Text = val3;
							roadsideUnitType.Text = val2;
							// The last-update cell shows the server clock at render time, not a
							// value from the row.
							roadsideUnitLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
						}
						// These controller rows are hidden whenever a valid id was parsed, even
						// when the service returned no row. In that case the panel shows only the
						// empty roadside unit rows.
						controllerCodeRow.Visible = false;
						controllerLastUpdateRow.Visible = false;
						controllerModelRow.Visible = false;
						controllerOpModeRow.Visible = false;
						controllerPlanRow.Visible = false;
						controllerStatusRow.Visible = false;
					}
					break;
				}
				case "detector":
				{
					panelDetectorStatus.Visible = true;
					// Detector data comes from WS_Diagnostic2 by the raw objectid text. Only the
					// first row is read, and the label texts are filled only when at least one row
					// exists.
					DataTable dataTable4 = new WS_Diagnostic.WS_Diagnostic2().IV_GetDetectorStatus(Request["objectid"].ToString());
					if (dataTable4 != null && dataTable4.Rows.Count > 0)
					{
						DataRow dataRow4 = dataTable4.Rows[0];
						string text9 = "";
						string text10 = "";
						// Both timestamps default to the request time. A null StatusTime or
						// ControllerStatusTime is therefore displayed as "now" rather than left
						// blank.
						DateTime statusTime2 = DateTime.Now;
						string text11 = "";
						string text12 = "";
						string text13 = "";
						DateTime statusTime3 = DateTime.Now;
						string text14 = "";
						string val14 = "";
						string val15 = "";
						_detectorCode.Text = GetGlobalResourceObject("PopupResources", "DetectorCode").ToString();
						_progressID.Text = GetGlobalResourceObject("PopupResources", "ProgressID").ToString();
						_detectorModel.Text = GetGlobalResourceObject("PopupResources", "DetectorModel").ToString();
						_detectorStatus.Text = GetGlobalResourceObject("PopupResources", "Status").ToString();
						_detectorControllerCode.Text = GetGlobalResourceObject("PopupResources", "ControllerCode").ToString();
						_detectorControllerStatus.Text = GetGlobalResourceObject("PopupResources", "ControllerStatus").ToString();
						_detectorLatitude.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
						_detectorLongitude.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
						_detectorLastUpdate.Text = GetGlobalResourceObject("PopupResource", "LastUpdateDetector").ToString();
						_detectorControllerLastUpdate.Text = GetGlobalResourceObject("PopupResource", "LastUpdateController").ToString();
						if (dataRow4["StatusTime"] != DBNull.Value)
						{
							statusTime2 = (DateTime)dataRow4["StatusTime"];
						}
						if (dataRow4["DetectorStatus"] != DBNull.Value)
						{
							text9 = dataRow4["DetectorStatus"].ToString();
						}
						if (dataRow4["MaintenanceCode"] != DBNull.Value)
						{
							text10 = dataRow4["MaintenanceCode"].ToString();
						}
						if (dataRow4["ProgressID"] != DBNull.Value)
						{
							text11 = dataRow4["ProgressID"].ToString();
						}
						if (dataRow4["DetectorType"] != DBNull.Value)
						{
							text12 = dataRow4["DetectorType"].ToString();
						}
						if (dataRow4["ControllerExternalCode"] != DBNull.Value)
						{
							text13 = dataRow4["ControllerExternalCode"].ToString();
						}
						if (dataRow4["ControllerStatusTime"] != DBNull.Value)
						{
							statusTime3 = (DateTime)dataRow4["ControllerStatusTime"];
						}
						if (dataRow4["ControllerStatus"] != DBNull.Value)
						{
							text14 = dataRow4["ControllerStatus"].ToString();
						}
						if (dataRow4["Longitude"] != DBNull.Value && dataRow4["Latitude"] != DBNull.Value)
						{
							val14 = dataRow4["Longitude"].ToString();
							val15 = dataRow4["Latitude"].ToString();
						}
						det_ControllerCode.Text = text13;
						det_ControllerLastUpdate.Text = GetDateTimeFormatted(statusTime3);
						det_ControllerStatus.Text = text14;
						det_LastUpdate.Text = GetDateTimeFormatted(statusTime2);
						det_MaintenanceCode.Text = text10;
						det_ProgressID.Text = text11;
						det_Status.Text = text9;
						det_Type.Text = text12;
						det_coordinateX.Text = val14;
						det_coordinateY.Text = val15;
					}
					break;
				}
				case "lamp":
				{
					panelLampStatus.Visible = true;
					// Works like the detector case: only the first row is used, null columns leave
					// empty text, and a null ControllerStatusTime shows the request time. The
					// signal group cell receives the ProgressID column.
					DataTable dataTable2 = new WS_Diagnostic.WS_Diagnostic2().IV_GetLampStatus(Request["objectid"].ToString());
					if (dataTable2 != null && dataTable2.Rows.Count > 0)
					{
						DataRow dataRow2 = dataTable2.Rows[0];
						string val25 = "";
						string val26 = "";
						string val27 = "";
						DateTime statusTime4 = DateTime.Now;
						string val28 = "";
						if (dataRow2["MaintenanceCode"] != DBNull.Value)
						{
							val25 = dataRow2["MaintenanceCode"].ToString();
						}
						if (dataRow2["ProgressID"] != DBNull.Value)
						{
							val26 = dataRow2["ProgressID"].ToString();
						}
						if (dataRow2["ControllerExternalCode"] != DBNull.Value)
						{
							val27 = dataRow2["ControllerExternalCode"].ToString();
						}
						if (dataRow2["ControllerStatusTime"] != DBNull.Value)
						{
							statusTime4 = (DateTime)dataRow2["ControllerStatusTime"];
						}
						if (dataRow2["ControllerStatus"] != DBNull.Value)
						{
							val28 = dataRow2["ControllerStatus"].ToString();
						}
						lamp_Code.Text = val25;
						lamp_ControllerCode.Text = val27;
						lamp_ControllerStatus.Text = val28;
						lamp_LastUpdate.Text = GetDateTimeFormatted(statusTime4);
						lamp_SignalGroup.Text = val26;
						_lampCode.Text = GetGlobalResourceObject("PopupResources", "DetectorCode").ToString();
						_lampProgressID.Text = GetGlobalResourceObject("PopupResources", "ProgressID").ToString();
						_lampControllerCode.Text = GetGlobalResourceObject("PopupResources", "ControllerCode").ToString();
						_lampControllerStatus.Text = GetGlobalResourceObject("PopupResources", "ControllerStatus").ToString();
						_lampLastUpdate.Text = GetGlobalResourceObject("PopupResources", "LastUpdateController").ToString();
					}
					break;
				}
				case "busstop":
				{
					panelBusStopStatus.Visible = true;
					// The item's "contenturl" Data entry is downloaded through GetTextResource.
					// The response is appended as a LiteralControl, so the downloaded text is
					// written into the panel as markup. Download errors propagate out of
					// Page_Load.
					OmniaLayer layer8 = GetLayer(Request["layerid"].ToString(), "");
					if (layer8 != null)
					{
						string textResource = GetTextResource(layer8.Items[Request["objectid"].ToString()].Data["contenturl"].ToString());
						panelBusStopStatus.Controls.Add(new LiteralControl(textResource));
					}
					break;
				}
				case "vms":
				{
					WS_Status2 wS_Status = new WS_Status2();
					bool result = false;
					// GetShowVms returns text, and bool.TryParse leaves result false for anything
					// it cannot parse.
					bool.TryParse(wS_Status.GetShowVms(), out result);
					showVmsSnap = result;
					string text4 = Request["condition"];
					// Convert.ToInt32 turns an absent condition into 0 but throws on non-numeric
					// text, and this happens outside the try below. The value is used only to pick
					// the snapshot border colour through GetColorByCondition. text4 just holds the
					// raw parameter.
					int condition = Convert.ToInt32(Request["condition"]);
					panelVMSStatus.Visible = true;
					try
					{
						WS_Gartatro.WS_Gartatro wS_Gartatro = new WS_Gartatro.WS_Gartatro();
						// A single try covers everything from the sign lookup to the field
						// assignments. Any failure, such as a non-numeric objectid, bad XML or an
						// undecodable image, skips the remaining assignments. The label texts
						// after the catch are still set.
						DataTable variableMessageSignInfo = wS_Gartatro.GetVariableMessageSignInfo(int.Parse(Request["objectid"].ToString()), ed);
						string text5 = "";
						string text6 = "";
						string panelId = "";
						string value = "";
						string text7 = "";
						string text8 = "";
						string time = "";
						string text9 = "";
						string text10 = string.Empty;
						string text11 = string.Empty;
						string text12 = string.Empty;
						string text13 = "";
						string text14 = "";
						double result2 = 0.0;
						double result3 = 0.0;
						string empty = string.Empty;
						if (variableMessageSignInfo != null && variableMessageSignInfo.Rows.Count > 0)
						{
							// The local names do not match what they hold. text13 receives the
							// panel id, panelId the formatted ValidTo, value the formatted
							// ValidFrom, time the base64 image data, text10 the diagnostic status
							// and text14 the road name.
							text13 = ((variableMessageSignInfo.Rows[0]["panelId"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["panelId"].ToString() : "");
							text5 = ((variableMessageSignInfo.Rows[0]["Priority"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["Priority"].ToString() : "");
							text6 = ((variableMessageSignInfo.Rows[0]["Source"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["Source"].ToString() : "");
							value = ((variableMessageSignInfo.Rows[0]["ValidFrom"] != DBNull.Value) ? GetDateTimeFormatted(Convert.ToDateTime(variableMessageSignInfo.Rows[0]["ValidFrom"])) : "");
							panelId = ((variableMessageSignInfo.Rows[0]["ValidTo"] != DBNull.Value) ? GetDateTimeFormatted(Convert.ToDateTime(variableMessageSignInfo.Rows[0]["ValidTo"])) : "");
							text7 = ((variableMessageSignInfo.Rows[0]["LastUpdate"] != DBNull.Value) ? GetDateTimeFormatted(Convert.ToDateTime(variableMessageSignInfo.Rows[0]["LastUpdate"])) : "");
							text10 = ((variableMessageSignInfo.Rows[0]["statusDiag"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["statusDiag"].ToString() : "");
							time = ((variableMessageSignInfo.Rows[0]["base64string"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["base64string"].ToString() : "");
							text14 = ((variableMessageSignInfo.Rows[0]["roadName"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["roadName"].ToString() : "");
							// A null or unparsable coordinate leaves 0.0, which TryParse assigns
							// on failure.
							double.TryParse(variableMessageSignInfo.Rows[0]["WGS84Longitude"].ToString(), out result2);
							double.TryParse(variableMessageSignInfo.Rows[0]["WGS84Latitude"].ToString(), out result3);
							text8 = ((variableMessageSignInfo.Rows[0]["descriptionInfo"] != DBNull.Value) ? variableMessageSignInfo.Rows[0]["descriptionInfo"].ToString() : string.Empty);
							if (!text8.Equals(string.Empty))
							{
								// descriptionInfo must be an XML document. Setting XmlResolver to
								// null stops LoadXml from resolving external resources. Only the
								// first brightness, brightnessAutoMode and ControlMode elements
								// are read, wherever they sit in the tree.
								var xmlDocument = new XmlDocument();
								xmlDocument.XmlResolver = null;
								xmlDocument.LoadXml(text8);
								var elementsByTagName = xmlDocument.GetElementsByTagName("brightness");
								// The brightness text defaults to "NA". An auto-mode value of "1"
								// appends "(Auto)", "0" appends "(Manual)", and any other value
								// appends nothing. For example, brightness 5 with mode 1 gives "5
								// (Auto)", and no brightness element with mode 0 gives "NA
								// (Manual)".
								string text30 = "NA";
								if (elementsByTagName != null && elementsByTagName.Count != 0)
								{
									text30 = elementsByTagName.Item(0).InnerText;
								}
								var elementsByTagName2 = xmlDocument.GetElementsByTagName("brightnessAutoMode");
								string text31 = string.Empty;
								if (elementsByTagName2 != null && elementsByTagName2.Count != 0)
								{
									if (elementsByTagName2.Item(0).InnerText.Equals("1"))
									{
										text31 = "(Auto)";
									}
									if (elementsByTagName2.Item(0).InnerText.Equals("0"))
									{
										text31 = "(Manual)";
									}
								}
								text11 = text30 + " " + text31;
								VMSBrightnessValue.Text = (text11.Equals(string.Empty) ? "NA" : text11);
								var elementsByTagName3 = xmlDocument.GetElementsByTagName("ControlMode");
								string text32 = string.Empty;
								if (elementsByTagName3 != null && elementsByTagName3.Count != 0)
								{
									_ = elementsByTagName3.Item(0).InnerText;
									// Only "2" maps to Local and only "4" or "5" map to Central.
									// Any other value, or no element at all, leaves the text
									// empty, and the cell then shows "NA".
									if (elementsByTagName3.Item(0).InnerText.Equals("2"))
									{
										text32 = "Local";
									}
									if (elementsByTagName3.Item(0).InnerText.Equals("4") || elementsByTagName3.Item(0).InnerText.Equals("5"))
									{
										text32 = "Central";
									}
								}
								text12 = text32;
								ControlModeValue.Text = (text12.Equals(string.Empty) ? "NA" : text12);
							}
							else
							{
								// When descriptionInfo is empty, the brightness value, its label
								// and its row are hidden. The control mode cell keeps its markup
								// text.
								VMSBrightnessValue.Visible = false;
								VMSBrightness.Visible = false;
								brightnessID.Visible = false;
							}
						}
						// When the sign has no image, the border is removed and
						// WS_Configuration.GetNoDataImage builds a replacement from the two
						// localised DMS no-data texts.
						if (time == string.Empty)
						{
							WS_Configuration.WS_Configuration wS_Configuration2 = new WS_Configuration.WS_Configuration();
							SnapshotVMSPanel.BorderWidth = 0;
							string noDataBoldText = GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
							string noDataRegularText = GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
							time = wS_Configuration2.GetNoDataImage(noDataBoldText, noDataRegularText);
						}
						SnapshotVMS.ImageUrl = time;
						SnapshotVMSPanel.BorderColor = ColorTranslator.FromHtml(GetColorByCondition(condition));
						// ImageUrl must be a data URI of the form "data:...;base64,<payload>". The
						// part after the first comma is decoded and loaded as a Bitmap only to
						// read its size. The no-data image from GetNoDataImage needs the same
						// form, otherwise the split throws into the catch.
						byte[] buffer = Convert.FromBase64String(SnapshotVMS.ImageUrl.Split(',')[1]);
						ImageConverter imageConverter = new ImageConverter();
						Bitmap bitmap = new Bitmap((System.Drawing.Image)imageConverter.ConvertFrom(buffer));
						int width = bitmap.Width;
						int height = bitmap.Height;
						int maxWidth = 326;
						int maxHeight = 198;
						// The bounds are 326 by 198 px. ResizeImage replaces only the side whose
						// bound the image ratio hits first, and the branch below tests only
						// whether the returned width equals 326.
						int[] array = ResizeImage(maxWidth, width, maxHeight, height);
						double num6 = 1.0;
						try
						{
							num6 = (double)width / (double)height;
						}
						catch
						{
						}
						// Square images get a fixed 198 by 198 box. When ResizeImage capped the
						// width, the image is 326 px wide and the panel height follows the ratio:
						// 652x198 has ratio about 3.29, which gives 326 by 99. When it capped the
						// height, the image is 198 px high and the panel width follows: 100x200
						// gives 99 by 198.
						if (width == height)
						{
							SnapshotVMS.Attributes.Add("style", "width:198px; height:198px;");
							SnapshotVMSPanel.Width = new Unit(198.0);
							SnapshotVMSPanel.Height = new Unit(198.0);
						}
						else if (array[0] == maxWidth)
						{
							SnapshotVMS.Attributes.Add("style", "width:" + maxWidth + "px; height:auto;");
							SnapshotVMSPanel.Width = new Unit(maxWidth);
							SnapshotVMSPanel.Height = new Unit((double)maxWidth / num6);
						}
						else
						{
							SnapshotVMS.Attributes.Add("style", "height:" + maxHeight + "px; width:auto;");
							SnapshotVMSPanel.Width = new Unit((double)maxHeight * num6);
							SnapshotVMSPanel.Height = new Unit(maxHeight);
						}
						CodeValue.Text = text13;
						PriorityValue.Text = text5;
						vmsStatusValue.Text = text10;
						SourceValue.Text = text6;
						DateStartValue.Text = value;
						DateEndValue.Text = panelId;
						// The road row is shown only when the sign has a road name.
						if (string.IsNullOrEmpty(text14))
						{
							TrVmsRoad.Visible = false;
						}
						else
						{
							TrVmsRoad.Visible = true;
							VMSRoadName.Text = text14;
						}
						// The # placeholders drop trailing zeros, so a whole-number coordinate is
						// shown without decimals. A coordinate that failed to parse shows 0.
						VMSCoordinateX.Text = result2.ToString("0.##############");
						VMSCoordinateY.Text = result3.ToString("0.###############");
						LastUpdateVMSValue.Text = text7;
					}
					catch (Exception ex)
					{
						// The exception is swallowed. The label texts below are still set, so the
						// panel shows its labels next to whatever values were assigned before the
						// failure.
						ex.ToString();
					}
					Code.Text = GetGlobalResourceObject("PopupResources", "DetectorCode").ToString();
					Snapshot.Text = GetGlobalResourceObject("PopupResources", "Message").ToString();
					Source.Text = GetGlobalResourceObject("PopupResources", "SourceLabel").ToString();
					Priority.Text = GetGlobalResourceObject("PopupResources", "PriorityLabel").ToString();
					DateStart.Text = GetGlobalResourceObject("PopupResources", "StartDate").ToString();
					DateEnd.Text = GetGlobalResourceObject("PopupResources", "EndDate").ToString();
					_vmsRoadName.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
					Label3.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
					Label1.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					LastUpdateVMS.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					VMSBrightness.Text = GetGlobalResourceObject("PopupResources", "Brightness").ToString();
					ControlMode.Text = GetGlobalResourceObject("PopupResources", "Operation Mode").ToString();
					break;
				}
				case "streetlight":
				{
					// Values come from the layer item's Data. The title is cast to string, while
					// the other entries use ToString. The last-update cell shows the server clock.
					panelStreelighStatus.Visible = true;
					OmniaLayer layer10 = GetLayer(Request["layerid"].ToString(), "");
					if (layer10 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem22 = layer10.Items[Request["objectid"].ToString()];
					streetlightControllerCode.Text = (string)omniaLayerItem22.Data["title"];
					streetlightModel.Text = omniaLayerItem22.Data["model"].ToString();
					streetlightLuminaireModel.Text = omniaLayerItem22.Data["luminairemodel"].ToString();
					streetlightLocation.Text = omniaLayerItem22.Data["location"].ToString();
					streetlightStatus.Text = omniaLayerItem22.Data["status"].ToString();
					streetlightDimming.Text = omniaLayerItem22.Data["dimming"].ToString();
					streetlightAverageConsumption.Text = omniaLayerItem22.Data["power"].ToString();
					streetlightLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
					Literal19.Text = GetGlobalResourceObject("MenuResources", "SRLabelCode").ToString();
					Literal31.Text = GetGlobalResourceObject("MenuResources", "SRLabelModel").ToString();
					Literal4.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					Literal14.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					_LuminaireModel.Text = GetGlobalResourceObject("StatusReportLabel", "LuminaireModel").ToString();
					_StreetLightLocation.Text = GetGlobalResourceObject("StatusReportLabel", "Location").ToString();
					_Dimming.Text = GetGlobalResourceObject("StatusReportLabel", "Dimming").ToString();
					_StreetlightAverageConsumption.Text = GetGlobalResourceObject("StatusReportLabel", "AverageConsumption").ToString();
					break;
				}
				case "bus":
				{
					panelBusStatus.Visible = true;
					OmniaLayer layer6 = GetLayer(Request["layerid"].ToString(), "");
					if (layer6 != null)
					{
						string textResource2 = GetTextResource(layer6.Items[Request["objectid"].ToString()].Data["contenturl"].ToString());
						panelBusStatus.Controls.Add(new LiteralControl(textResource2));
					}
					break;
				}
				case "parkinghouse":
				{
					panelParkingHouseStatus.Visible = true;
					// As in the controller case, this two-argument call binds to the GetLayer
					// overload that does not forward the object id. The Data values are cast to
					// string, and the coordinates use the item's X and Y.
					OmniaLayer layer5 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString());
					if (layer5 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem3 = layer5.Items[Request["objectid"].ToString()];
					parkinhouseParkingCode.Text = (string)omniaLayerItem3.Data["code"];
					parkinhouseStatus.Text = (string)omniaLayerItem3.Data["status"];
					parkinhouseOccupancy.Text = (string)omniaLayerItem3.Data["occupancy"];
					parkinhouseSpaces.Text = (string)omniaLayerItem3.Data["spaces"];
					parkinhouseReservedSpaces.Text = (string)omniaLayerItem3.Data["reservedspaces"];
					if (string.IsNullOrEmpty(omniaLayerItem3.RoadName))
					{
						TrPhRoad.Visible = false;
					}
					else
					{
						TrPhRoad.Visible = true;
						parkinhouseRoadName.Text = omniaLayerItem3.RoadName;
					}
					parkinhouseCoordinateX.Text = omniaLayerItem3.X.ToString("0.###############");
					parkinhouseCoordinateY.Text = omniaLayerItem3.Y.ToString("0.###############");
					parkinhouseLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
					Literal5.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					_parkingHouseRoadName.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
					Literal64.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
					Literal63.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					Literal15.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					_parkinhouseSpaces.Text = GetGlobalResourceObject("MenuResources", "SpacesLabel").ToString();
					_parkinhouseReservedSpaces.Text = GetGlobalResourceObject("MenuResources", "ParkReservedSpaces").ToString();
					break;
				}
				case "parkingvms":
				{
					panelParkingVMSStatus.Visible = true;
					OmniaLayer layer9 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString());
					if (layer9 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem16 = layer9.Items[Request["objectid"].ToString()];
					parkingvmsCode.Text = (string)omniaLayerItem16.Data["title"];
					parkingvmsModel.Text = (string)omniaLayerItem16.Data["type"];
					_ = (string)omniaLayerItem16.Data["displayid"];
					string value4 = (string)omniaLayerItem16.Data["imagename"];
					string value5 = Request["objectid"].ToString();
					// The sign's image file under WebData/UI/parkingvms is opened only to copy its
					// pixel size onto the frame and container attributes. The using block disposes
					// it. A missing file throws out of Page_Load.
					string path2 = "../WebData/UI/parkingvms/" + value4;
					path2 = HttpContext.Current.Server.MapPath(path2);
					using (System.Drawing.Image image = System.Drawing.Image.FromFile(path2))
					{
						parkingvmsContentContainer.Attributes["height"] = image.Height.ToString();
						parkingvmsContent.Attributes["width"] = image.Width.ToString();
						parkingvmsContent.Attributes["height"] = image.Height.ToString();
					}
					// With an end date the measure time is written as "yyyy-MM-dd HH:mm:ss.fff"
					// (the literal Z is stripped after formatting). Without one, the text "null"
					// is sent.
					string text17 = "null";
					if (ed.HasValue)
					{
						DateTime value2 = ed.Value;
						text17 = value2.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fff'Z'").Replace("Z", "");
					}
					// The picture itself is rendered by ParkingSignPicture.aspx, which receives
					// the sign id, the image file name and the measure time in the query string.
					parkingvmsContent.Attributes["src"] = "ParkingSignPicture.aspx?parkingsignid=" + value5 + "&imagename=" + value4 + "&measuretime=" + text17;
					if (string.IsNullOrEmpty(omniaLayerItem16.RoadName))
					{
						TrPvmsRoad.Visible = false;
					}
					else
					{
						TrPvmsRoad.Visible = true;
						parkingvmsRoadName.Text = omniaLayerItem16.RoadName;
					}
					parkingvmsCoordinateX.Text = omniaLayerItem16.X.ToString("0.###############");
					parkingvmsCoordinateY.Text = omniaLayerItem16.Y.ToString("0.###############");
					parkingvmsLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
					Literal29.Text = GetGlobalResourceObject("MenuResources", "SRLabelModel").ToString();
					Literal6.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					_parkingvmsRoadName.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
					Literal62.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
					Literal61.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					Literal16.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					break;
				}
				case "camera":
				{
					WS_Status2 wS_Status2 = new WS_Status2();
					WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
					bool result4 = false;
					bool.TryParse(wS_Status2.GetShowCamera(), out result4);
					showCameraSnap = result4;
					panelCamera.Visible = true;
					// This is the only call that passes three arguments, so it reaches the
					// GetLayer overload that forwards both the object id and the "MapPopup" caller
					// to MapHelper.
					OmniaLayer layer4 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString(), "MapPopup");
					if (layer4 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem2 = layer4.Items[Request["objectid"].ToString()];
					cameraCode.Text = (string)omniaLayerItem2.Data["code"];
					// The live snapshot is shown only when it is non-empty and the status is
					// neither "No info" nor "Down". Otherwise a generated no-data image is shown
					// at 282 px wide and centred.
					if ((string)omniaLayerItem2.Data["snapshot"] != string.Empty && (string)omniaLayerItem2.Data["status"] != "No info" && (string)omniaLayerItem2.Data["status"] != "Down")
					{
						SnapshotValue.ImageUrl = (string)omniaLayerItem2.Data["snapshot"];
						SnapshotValue.Attributes.Add("style", "width:auto; height:180px;");
					}
					else
					{
						string noDataBoldText2 = GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
						string noDataRegularText2 = GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
						SnapshotValue.ImageUrl = wS_Configuration.GetNoDataImage(noDataBoldText2, noDataRegularText2);
						SnapshotValue.Attributes.Add("style", "width:282px; height:auto; display: block; margin-left:auto; margin-right:auto;");
					}
					cameraModel.Text = (string)omniaLayerItem2.Data["model"];
					cameraStatus.Text = (string)omniaLayerItem2.Data["status"];
					if (string.IsNullOrEmpty(omniaLayerItem2.RoadName))
					{
						TrCameraRoad.Visible = false;
					}
					else
					{
						TrCameraRoad.Visible = true;
						cameraRoadName.Text = omniaLayerItem2.RoadName;
					}
					cameraCoordinateX.Text = omniaLayerItem2.X.ToString("0.###############");
					cameraCoordinateY.Text = omniaLayerItem2.Y.ToString("0.###############");
					// Unlike most branches, the last-update cell here comes from the item's "time"
					// Data entry rather than from the clock.
					cameraLastUpdate.Text = omniaLayerItem2.Data["time"].ToString();
					Literal20.Text = GetGlobalResourceObject("MenuResources", "SRLabelCode").ToString();
					SnapshotLabel.Text = GetGlobalResourceObject("MenuResources", "Snapshot").ToString();
					Literal30.Text = GetGlobalResourceObject("MenuResources", "SRLabelModel").ToString();
					Literal8.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					_cameraRoadNameField.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
					Literal52.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
					Literal49.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					Literal17.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					break;
				}
				case "environmentsensor":
				{
					panelEnvironmentSensor.Visible = true;
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString());
					if (layer2 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem = layer2.Items[Request["objectid"].ToString()];
					environmentsensorCode.Text = (string)omniaLayerItem.Data["code"];
					// objectid must be numeric here, because int.Parse runs outside any handler.
					// The same id drives the sensor status, the list of available measures, each
					// measure's value and the latest measure time.
					int objectID = int.Parse(Request["objectid"].ToString());
					WS_Topology2 wS_Topology = new WS_Topology2();
					DataTable wGetEnvironmentSensor = wS_Topology.WGetEnvironmentSensor(objectID, sd, ed);
					// A null status table ends the branch before the measures, road name,
					// coordinates and measure time are set. An empty table only leaves the status
					// blank and empties every measure value further down.
					if (wGetEnvironmentSensor == null)
					{
						break;
					}
					if (wGetEnvironmentSensor.Rows.Count != 0)
					{
						DataRow dataRow = wGetEnvironmentSensor.Rows[0];
						environmentsensorStatus.Text = ((dataRow["Status"] != DBNull.Value) ? ((string)dataRow["Status"]) : "");
					}
					WS_Configuration.WS_Configuration wS_Configuration3 = new WS_Configuration.WS_Configuration();
					DataTable availablesEnviromentMeasures = wS_Configuration3.GetAvailablesEnviromentMeasures(objectID, sd, ed);
					if (availablesEnviromentMeasures != null && availablesEnviromentMeasures.Rows.Count > 0)
					{
						// Each available measure adds one row: a label made of the localised
						// measure name and unit, such as "Temperature [°C]" if those resources
						// exist, followed by a value cell. The label is written as raw HTML.
						foreach (DataRow item in (InternalDataCollectionBase)availablesEnviromentMeasures.Rows)
						{
							new WS_Topology2();
							string text18 = item["Name"].ToString();
							string text19 = item["MeasurementUnit"].ToString();
							string val29 = GetGlobalResourceObject("EnvironmentMeasures", text18).ToString() + " [" + GetGlobalResourceObject("EnvironmentMeasures", text19).ToString() + "]";
							HtmlTableRow htmlTableRow6 = new HtmlTableRow();
							HtmlTableCell htmlTableCell11 = new HtmlTableCell();
							htmlTableCell11.InnerHtml = "<div class=\"" + (isRTLSupported ? "labelcell-rtl" : "labelcell") + " oneline\" style=\"\">" + val29 + "</div>";
							HtmlTableCell htmlTableCell12 = new HtmlTableCell();
							htmlTableCell12.Attributes.Add("class", "oneline");
							htmlTableCell12.Attributes.Add("style", "width: ");
							// Each measure's value comes from its own service call. A non-null
							// Image column wins, and it is wrapped in an image tag when it is a
							// data:image URI. Otherwise the numeric Measure column is used.
							DataTable environmentMeasures1234 = wS_Topology.GetEnvironmentMeasures1234(objectID, Convert.ToInt32(item["EnvironmentMeasurementID"]), sd, ed);
							if (environmentMeasures1234 != null && environmentMeasures1234.Rows.Count > 0)
							{
								string val30 = "";
								if (environmentMeasures1234.Rows[0]["Image"] != DBNull.Value)
								{
									val30 = environmentMeasures1234.Rows[0]["Image"].ToString();
									if (val30.StartsWith("data:image"))
									{
										val30 = "<image src=\"" + val30 + "\" />";
									}
								}
								else
								{
									double num3 = (double)environmentMeasures1234.Rows[0]["Measure"];
									// Whole numbers keep their default formatting and others get
									// two decimals; 12.0 shows "12" and 3.5 shows "3.50".
									val30 = ((!(num3 == Math.Floor(num3))) ? num3.ToString("0.00") : num3.ToString());
								}
								htmlTableCell12.InnerHtml = "<div class=\"" + (isRTLSupported ? "contentcell-rtl" : "contentcell") + " oneline\" style=\"\">" + val30 + "</div>";
							}
							else
							{
								htmlTableCell12.InnerHtml = "<div class=\"" + (isRTLSupported ? "contentcell-rtl" : "contentcell") + " oneline\" style=\"\"></div>";
							}
							htmlTableRow6.Cells.Add(htmlTableCell11);
							// When the status table has no rows, the value cell is blanked again,
							// whatever was computed above.
							if (wGetEnvironmentSensor.Rows.Count != 0)
							{
								htmlTableRow6.Cells.Add(htmlTableCell12);
							}
							else
							{
								htmlTableCell12.InnerHtml = "<div class=\"" + (isRTLSupported ? "contentcell-rtl" : "contentcell") + " oneline\" style=\"\"></div>";
								htmlTableRow6.Cells.Add(htmlTableCell12);
							}
							tableEnvironmentSensor.Rows.Add(htmlTableRow6);
						}
					}
					// When no measure time is returned, default(DateTime) is formatted, which
					// shows the minimum date rather than an empty cell.
					DataTable environmentMeasureTime = wS_Topology.GetEnvironmentMeasureTime1234(objectID, ed);
					DateTime measureTime = default(DateTime);
					if (environmentMeasureTime != null && environmentMeasureTime.Rows.Count > 0)
					{
						measureTime = (DateTime)environmentMeasureTime.Rows[0]["MeasureTime"];
					}
					if (string.IsNullOrEmpty(omniaLayerItem.RoadName))
					{
						TrEnvSensRoad.Visible = false;
					}
					else
					{
						TrEnvSensRoad.Visible = true;
						environmentsensorRoadName.Text = omniaLayerItem.RoadName;
					}
					environmentsensorCoordinateX.Text = omniaLayerItem.X.ToString("0.###############");
					environmentsensorCoordinateY.Text = omniaLayerItem.Y.ToString("0.###############");
					environmentsensorMeasureTime.Text = GetDateTimeFormatted(measureTime);
					Literal21.Text = GetGlobalResourceObject("MenuResources", "SRLabelCode").ToString();
					Literal23.Text = GetGlobalResourceObject("MenuResources", "SRLabelDescription").ToString();
					Literal9.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					_envRoadName.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
					Literal54.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
					Literal53.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					Literal24.Text = GetGlobalResourceObject("MenuResources", "MeasureTime").ToString();
					break;
				}
				case "lprunit":
				{
					panelLprUnit.Visible = true;
					// Same structure as the parking house case: Data values are cast to string,
					// the road row is toggled, and the coordinates and clock-based last update are
					// filled.
					OmniaLayer layer20 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString());
					if (layer20 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem30 = layer20.Items[Request["objectid"].ToString()];
					lprunitCode.Text = (string)omniaLayerItem30.Data["code"];
					lprunitModel.Text = (string)omniaLayerItem30.Data["model"];
					lprunitStatus.Text = (string)omniaLayerItem30.Data["status"];
					if (string.IsNullOrEmpty(omniaLayerItem30.RoadName))
					{
						TrLprRoad.Visible = false;
					}
					else
					{
						TrLprRoad.Visible = true;
						lprunitLastRoadName.Text = omniaLayerItem30.RoadName;
					}
					lprunitLastCoordinateX.Text = omniaLayerItem30.X.ToString("0.###############");
					lprunitLastCoordinateY.Text = omniaLayerItem30.Y.ToString("0.###############");
					lprunitLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
					Literal22.Text = GetGlobalResourceObject("MenuResources", "SRLabelCode").ToString();
					Literal25.Text = GetGlobalResourceObject("MenuResources", "SRLabelModel").ToString();
					Literal10.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					_lprRoadName.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
					Literal56.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
					Literal55.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					Literal11.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					break;
				}
				case "vehicle":
				{
					panelVehicle.Visible = true;
					// The item is looked up in the layer without an object id. The "model" Data
					// entry fills the cell labelled with the EmergencyOverview "Type" text.
					OmniaLayer layer19 = GetLayer(Request["layerid"].ToString(), "");
					if (layer19 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem29 = layer19.Items[Request["objectid"].ToString()];
					vehicleCode.Text = (string)omniaLayerItem29.Data["code"];
					vehicleDescription.Text = (string)omniaLayerItem29.Data["description"];
					vehicleType.Text = (string)omniaLayerItem29.Data["model"];
					vehicleStatus.Text = (string)omniaLayerItem29.Data["status"];
					vehicleLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
					Literal26.Text = GetGlobalResourceObject("MenuResources", "SRLabelCode").ToString();
					Literal36.Text = GetGlobalResourceObject("MenuResources", "SRLabelDescription").ToString();
					Literal37.Text = GetGlobalResourceObject("EmergencyOverview", "Type").ToString();
					Literal35.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					Literal34.Text = GetGlobalResourceObject("StatusReportLabel", "LastUpdate").ToString();
					break;
				}
				case "incident":
				{
					panelIncident.Visible = true;
					OmniaLayer layer18 = GetLayer(Request["layerid"].ToString(), "");
					if (layer18 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem28 = layer18.Items[Request["objectid"].ToString()];
					incidentCode.Text = (string)omniaLayerItem28.Data["code"];
					incidentDescription.Text = (string)omniaLayerItem28.Data["description"];
					incidentStatus.Text = (string)omniaLayerItem28.Data["status"];
					string text28 = (string)omniaLayerItem28.Data["eventtime"];
					// The event time is reformatted when the invariant culture can parse it.
					// Otherwise the empty catch keeps the raw Data text as it was.
					if (!string.IsNullOrEmpty(text28))
					{
						try
						{
							DateTime statusTime5 = DateTime.Parse(text28, CultureInfo.InvariantCulture);
							text28 = GetDateTimeFormatted(statusTime5);
						}
						catch
						{
						}
					}
					incidentTime.Text = text28;
					Literal27.Text = GetGlobalResourceObject("MenuResources", "SRLabelCode").ToString();
					Literal28.Text = GetGlobalResourceObject("MenuResources", "SRLabelDescription").ToString();
					Literal33.Text = GetGlobalResourceObject("MenuResources", "StatusLabel").ToString();
					Literal32.Text = GetGlobalResourceObject("MenuResources", "SRLabelTime").ToString();
					break;
				}
				case "detection_unit":
				{
					// The lookup mirrors the controller case, and UpdateDetectionUnitStatusTab
					// fills the panel when an item is found.
					panelDetectionUnitStatus.Visible = true;
					OmniaLayerItem omniaLayerItem = null;
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), Request["objectid"].ToString());
					if (layer2 != null)
					{
						omniaLayerItem = layer2.Items[Request["objectid"].ToString()];
					}
					if (omniaLayerItem != null)
					{
						UpdateDetectionUnitStatusTab(omniaLayerItem);
					}
					break;
				}
				case "centroid":
				{
					panelCentroid.Visible = true;
					// This case calls MapHelper.GetLayer directly with the request's options text
					// instead of going through GetLayer. The labels set here are set again by
					// UpdateCentroidStatusTab.
					OmniaLayer layer11 = MapHelper.GetLayer(Context, Request["layerid"].ToString(), Request["options"].ToString(), "", -1, sd, ed);
					OmniaLayerItem omniaLayerItem23 = null;
					if (layer11 != null)
					{
						omniaLayerItem23 = layer11.Items[Request["objectid"].ToString()];
						Literal38.Text = GetGlobalResourceObject("TrafficScenarios", "Code").ToString();
						Literal41.Text = GetGlobalResourceObject("TrafficScenarios", "Description").ToString();
						Literal40.Text = GetGlobalResourceObject("TrafficScenarios", "IncomingFlow").ToString();
						Literal39.Text = GetGlobalResourceObject("TrafficScenarios", "OutgoingFlow").ToString();
						Literal69.Text = GetGlobalResourceObject("TrafficScenarios", "LastUpdate").ToString();
						Literal70.Text = GetGlobalResourceObject("TrafficScenarios", "TimeSlot").ToString();
						Literal71.Text = GetGlobalResourceObject("TrafficScenarios", "Day").ToString();
					}
					if (omniaLayerItem23 != null)
					{
						UpdateCentroidStatusTab(omniaLayerItem23);
					}
					break;
				}
				case "misticeventmodel":
				{
					panelGartatroEventModel.Visible = true;
					// Like the centroid case, this uses the request's options. The shared event
					// model panel is filled by UpdateGartatroEvtModelStatusTab.
					OmniaLayer layer = MapHelper.GetLayer(Context, Request["layerid"].ToString(), Request["options"].ToString(), "", -1, sd, ed);
					OmniaLayerItem omniaLayerItem = null;
					if (layer != null)
					{
						omniaLayerItem = layer.Items[Request["objectid"].ToString()];
						Literal42.Text = GetGlobalResourceObject("TrafficScenarios", "Name").ToString();
						Literal66.Text = GetGlobalResourceObject("MenuResources", "CodeLabel").ToString();
						Literal43.Text = GetGlobalResourceObject("TrafficScenarios", "Description").ToString();
						Literal44.Text = GetGlobalResourceObject("TrafficScenarios", "Type").ToString();
						Literal45.Text = GetGlobalResourceObject("TrafficScenarios", "Subtype").ToString();
						Literal12.Text = GetGlobalResourceObject("EventReport", "ValidFrom").ToString();
						Literal18.Text = GetGlobalResourceObject("EventReport", "ValidTo").ToString();
						Literal46.Text = GetGlobalResourceObject("TrafficScenarios", "Severity").ToString();
						Literal3.Text = GetGlobalResourceObject("MenuResources", "Source").ToString();
						Literal65.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
						Literal60.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
						Literal59.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
					}
					if (omniaLayerItem != null)
					{
						UpdateGartatroEvtModelStatusTab(omniaLayerItem);
					}
					break;
				}
				case "misticevent":
				{
					// This reuses the event model panel but keys the layer item by the "code"
					// parameter instead of objectid, and loads the layer with empty options.
					panelGartatroEventModel.Visible = true;
					WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
					bool showReliabilityEventField = false;
					showReliabilityEventField = wS_Configuration.GetReliabilityEventField();
					showReliabilityField = showReliabilityEventField;
					Literal67.Text = GetGlobalResourceObject("EventReport", "Assignee").ToString();
					Literal3.Text = GetGlobalResourceObject("EventReport", "Source").ToString();
					OmniaLayer layer3 = MapHelper.GetLayer(Context, Request["layerid"].ToString(), "", "", -1, sd, ed);
					OmniaLayerItem omniaLayerItem2 = null;
					if (layer3 != null)
					{
						omniaLayerItem2 = layer3.Items[Request["code"].ToString()];
					}
					if (omniaLayerItem2 != null)
					{
						UpdateGartatroEvtModelStatusTab(omniaLayerItem2);
					}
					break;
				}
				case "path":
				{
					panelPath.Visible = true;
					// Path data comes from MapHelper.GetPathData by object id and options. The
					// labels are set both here and in UpdatePathStatusTab.
					DataTable pathData = MapHelper.GetPathData(Request["objectid"].ToString(), Request["options"].ToString());
					if (pathData != null)
					{
						UpdatePathStatusTab(pathData);
					}
					Literal47.Text = GetGlobalResourceObject("MapSearch", "Name").ToString();
					Literal48.Text = GetGlobalResourceObject("MapSearch", "Length").ToString();
					Literal51.Text = GetGlobalResourceObject("MapSearch", "Speed").ToString();
					Literal50.Text = GetGlobalResourceObject("MapSearch", "Travel Time").ToString();
					break;
				}
				case "externalasset":
				{
					panelExternalAsset.Visible = true;
					string text24 = Request["layerid"].ToString();
					string text25 = Request["objectid"].ToString();
					WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
					DataTable specificExternalAssetConfiguration = wS_Configuration.GetSpecificExternalAssetConfiguration(text24);
					string empty = string.Empty;
					try
					{
						if (specificExternalAssetConfiguration != null && specificExternalAssetConfiguration.Rows.Count > 0)
						{
							empty = (specificExternalAssetConfiguration.Rows[0]["Endpoint"] as string);
							// Any query string on the configured endpoint is dropped and replaced.
							// For example, "E/query?x=1" with object id 12 becomes
							// "E/query?where=OBJECTID =
							// 12&outFields=*&returnGeometry=false&f=pjson". A non-numeric id
							// throws into the catch below.
							empty = empty.Split('?')[0];
							empty = empty + "?where=OBJECTID = " + int.Parse(text25).ToString() + "&outFields=*&returnGeometry=false&f=pjson";
							using (WebClient webClient = new WebClient())
							{
								webClient.Encoding = Encoding.UTF8;
								// The response must be a JSON object with a "features" array whose
								// items each contain an "attributes" object. Every attributes
								// object is collected, but UpdateExternalAssetStatusTab renders
								// only the first.
								JObject val = JsonConvert.DeserializeObject<JObject>(webClient.DownloadString(empty));
								List<JObject> list = new List<JObject>();
								if (val != null)
								{
									foreach (JToken item2 in (JArray)val["features"])
									{
										JObject val2 = (JObject)((JObject)item2)["attributes"];
										list.Add(val2);
									}
									UpdateExternalAssetStatusTab(list);
								}
							}
						}
					}
					catch (Exception ex)
					{
						// The warning names the URL that was tried. When the exception message is
						// empty, the inner exception's message is logged instead.
						Logger.Warning("Problem on contacting " + empty + "; " + ((!string.IsNullOrEmpty(ex.Message)) ? ex.Message : ex.InnerException.Message));
					}
					break;
				}
				case "servicerequestdetail":
				{
					// Service request details reuse the external asset panel and literal. The
					// logged target text stays empty in this case.
					panelExternalAsset.Visible = true;
					Request["layerid"].ToString();
					string text20 = Request["objectid"].ToString();
					string empty = "";
					try
					{
						WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
						DataTable serviceRequestsEAMSDetails = wS_Configuration.GetServiceRequestsEAMSDetails(text20);
						RenderDataFromEams(serviceRequestsEAMSDetails);
					}
					catch (Exception ex) { 
						Logger.Warning("Problem on contacting " + empty + "; " + ((!string.IsNullOrEmpty(ex.Message)) ? ex.Message : ex.InnerException.Message));
					}
					break;
				}
				case "servicerequest":
				{
					panelServiceRequestStatus.Visible = true;
					string options = Request["options"].ToString();
					try
					{
						WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
						// Called with 0, 10 and the options text. Only the first returned row is
						// displayed.
						DataTable serviceRequestsAssetFault = wS_Configuration.GetServiceRequestsAssetFault(0, 10, options);
						if (serviceRequestsAssetFault != null && serviceRequestsAssetFault.Rows.Count > 0)
						{
							DataRow dataRow5 = serviceRequestsAssetFault.Rows[0];
							// GetDatarowValue formats DateTime columns with GetDateTimeFormatted
							// and turns null columns into empty text.
							txtSrAssetID.Text = GetDatarowValue(dataRow5, "AssetNumber");
							txtSrFrameworkZone.Text = GetDatarowValue(dataRow5, "ExternalFrameZone");
							txtSrStartDate.Text = GetDatarowValue(dataRow5, "ActualStartDate");
							txtSrIncidentID.Text = GetDatarowValue(dataRow5, "IncidentId");
							txtSrCRMSID.Text = GetDatarowValue(dataRow5, "ExternalCRMsrID");
							txtSrShortDescription.Text = GetDatarowValue(dataRow5, "ShortDescripton");
							txtSrLongDescription.Text = GetDatarowValue(dataRow5, "LongDescription");
							txtSrSource.Text = GetDatarowValue(dataRow5, "Source");
							txtSrStatus.Text = GetDatarowValue(dataRow5, "Status");
							txtSrLastUpdate.Text = GetDatarowValue(dataRow5, "StatusDate");
							txtSrUrgency.Text = GetDatarowValue(dataRow5, "Urgency");
						}
						break;
					}
					catch (Exception ex2)
					{
						Logger.Warning("Problem on contacting GetServiceRequestsAssetFault; " + ((!string.IsNullOrEmpty(ex2.Message)) ? ex2.Message : ex2.InnerException.Message));
						break;
					}
				}
				}
				break;
			}
			case "alarms":
			{
				panelAlarms.Visible = true;
				// Most alarm cases pass their rows through this filter, so each returned table
				// needs a Blocked column for DataTable.Select. The controller and vehicle cases
				// use Select() without it.
				string filter = "Blocked = false";
				switch (Request["omniatype"].ToString())
				{
				case "tunnel":
				{
					panelTunnelsAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer3 = GetLayer(Request["layerid"].ToString(), "");
					if (layer3 == null)
					{
						break;
					}
					omniaLayerItem7 = layer3.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					DataTable dataTable4 = new DataTable();
					int value2 = int.Parse(omniaLayerItem7.Data["tunnelid"].ToString());
					string filterExpression = "ObjectID = " + value2.ToString() + " AND Object = 'tunnel'";
					DiagnosticGatewayCalls diagnosticGatewayCalls = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
					// Paginated gateway query with page 0, a page size of 1,000,000, an ObjectID
					// and Object filter and AlarmTime DESC order. AddAlarmsToPanel keeps that
					// newest-first order. The id comes from the item's "tunnelid" Data entry.
					dataTable4 = diagnosticGatewayCalls.GetDevicesPaginated("SOGetTunnelAlarms", "SO", 0, 1000000, filterExpression, "AlarmTime DESC", "");
					if (dataTable4 != null)
					{
						DataRow[] filtered = dataTable4.Select(filter);
						AddAlarmsToPanel(panelTunnelAlarmsContent, filtered);
					}
					break;
				}
				case "controller":
				{
					panelControllerAlarms.Visible = true;
					_ = Request["objectid"];
					OmniaLayerItem omniaLayerItem3 = null;
					if (Request["objectid"] != null)
					{
						DiagnosticGatewayCalls diagnosticGatewayCalls5 = new DiagnosticGatewayCalls();
						DataTable dataTable5;
						// A DiagnosticGatewayCalls built without an address exposes
						// urlDiagnosticGatewayApi. When that is empty, the controller overview
						// comes from WS_Diagnostic2; otherwise it comes from the gateway's
						// DG_GetControllers.
						if (diagnosticGatewayCalls5.urlDiagnosticGatewayApi == "")
						{
							WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic2 = new WS_Diagnostic.WS_Diagnostic2();
							dataTable5 = wS_Diagnostic2.NGetControllersStatusOverview(int.Parse(Request["objectid"].ToString()), sd, ed);
						}
						else
						{
							dataTable5 = diagnosticGatewayCalls5.GetDevices("DG_GetControllers", "MV", "", Request["objectid"].ToString(), sd, ed, "", "");
						}
						// Only the row whose ControllerID text equals objectid becomes a layer
						// item, built with the "1|1|1|1" options, and the loop stops at the first
						// match. A null table from either source throws here.
						foreach (DataRow dataRow3 in dataTable5.Rows)
						{
							if (dataRow3["ControllerID"] != DBNull.Value && dataRow3["ControllerID"].ToString() == Request["objectid"].ToString())
							{
								omniaLayerItem3 = MapHelper.GetControllerItemFromDataRow(dataRow3, "1|1|1|1");
								break;
							}
						}
					}
					else
					{
						OmniaLayer layer5 = GetLayer(Request["layerid"].ToString(), "");
						if (layer5 != null)
						{
							omniaLayerItem3 = layer5.Items[Request["objectid"].ToString()];
						}
					}
					// Alarms are listed only when a controller item was found and the session
					// holds a currentUser.
					if (omniaLayerItem3 == null || (User)Session["currentUser"] == null)
					{
						break;
					}
					DataTable dataTable6 = new WS_Diagnostic.WS_Diagnostic2().NGetControllerActiveAlarmsByControllerId(int.Parse(omniaLayerItem3.Data["controllerid"].ToString()), sd, ed);
					// Select() with no expression returns every row, so for controllers the
					// Blocked filter is not applied.
					DataRow[] filtered5 = dataTable6.Select();
					AddAlarmsToPanel(panelControllerAlarmsContent, filtered5);
					break;
				}
				case "busstop":
				{
					panelBusStopAlarms.Visible = true;
					break;
				}
				case "vms":
				{
					panelVMSAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem5 = null;
					OmniaLayer layer7 = GetLayer(Request["layerid"].ToString(), "");
					if (layer7 == null)
					{
						break;
					}
					omniaLayerItem5 = layer7.Items[Request["objectid"].ToString()];
					if (omniaLayerItem5 == null)
					{
						break;
					}
					DataTable dataTable3 = new DataTable();
					// The VMS alarm query uses the layer item's ID rather than a Data entry.
					int value = int.Parse(omniaLayerItem5.ID);
					string filterExpression2 = "ObjectID = " + value.ToString();
					DiagnosticGatewayCalls diagnosticGatewayCalls4 = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
					dataTable3 = diagnosticGatewayCalls4.GetDevicesPaginated("SOGetVmsAlarms", "SO", 0, 1000000, filterExpression2, "AlarmTime DESC", "");
					if (dataTable3 != null)
					{
						DataRow[] filtered = dataTable3.Select(filter);
						AddAlarmsToPanel(panelVMSAlarmsContent, filtered);
					}
					break;
				}
				case "streetlight":
				{
					panelStreetlightAlarms.Visible = true;
					break;
				}
				case "bus":
				{
					panelBusAlarms.Visible = true;
					break;
				}
				case "parkinghouse":
				{
					panelParkingHouseAlarms.Visible = true;
					OmniaLayer layer6 = GetLayer(Request["layerid"].ToString(), "");
					if (layer6 == null || layer6.Items[Request["objectid"].ToString()] == null)
					{
						break;
					}
					DataTable dataTable = new DataTable();
					int value3 = int.Parse(Request["objectid"].ToString());
					string filterExpression3 = "ObjectID = " + value3.ToString();
					// An empty gateway SP address means WS_Diagnostic2 supplies the parking house
					// alarms. Otherwise the gateway is queried with the shared address.
					if (urlDGApiSPWithoutParams == "")
					{
						dataTable = new WS_Diagnostic.WS_Diagnostic2().NGetParkingHouseActiveAlarmsByParkingHouseId(value3, sd, ed);
					}
					else
					{
						DiagnosticGatewayCalls diagnosticGatewayCalls3 = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
						dataTable = diagnosticGatewayCalls3.GetDevicesPaginated("SOGetParkingAlarms", "SO", 0, 1000000, filterExpression3, "AlarmTime DESC", "");
					}
					if (dataTable != null)
					{
						DataRow[] filtered = dataTable.Select(filter);
						AddAlarmsToPanel(panelParkingHouseAlarmsContent, filtered);
					}
					break;
				}
				case "parkingvms":
				{
					panelParkingVMSAlarms.Visible = true;
					OmniaLayer layer4 = GetLayer(Request["layerid"].ToString(), "");
					if (layer4 == null || layer4.Items[Request["objectid"].ToString()] == null)
					{
						break;
					}
					DataTable dataTable2 = new DataTable();
					int value2 = int.Parse(Request["objectid"].ToString());
					string filterExpression2 = "ObjectID = " + value2.ToString();
					if (urlDGApiSPWithoutParams == "")
					{
						// This case has the same service-or-gateway choice as the parking house
						// case, keyed on objectid.
						dataTable2 = new WS_Diagnostic.WS_Diagnostic2().NGetParkingSignActiveAlarmsByParkingSignId(value2, sd, ed);
					}
					else
					{
						DiagnosticGatewayCalls diagnosticGatewayCalls2 = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
						dataTable2 = diagnosticGatewayCalls2.GetDevicesPaginated("SOGetParkingSigns", "SO", 0, 1000000, filterExpression2, "AlarmTime DESC", "");
					}
					if (dataTable2 != null)
					{
						DataRow[] filtered = dataTable2.Select(filter);
						AddAlarmsToPanel(panelParkingVMSAlarmsContent, filtered);
					}
					break;
				}
				case "camera":
				{
					panelCameraAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), "");
					if (layer2 == null)
					{
						break;
					}
					omniaLayerItem7 = layer2.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					DataTable dataTable3 = new DataTable();
					// The camera filter uses the item's "objectid" Data entry together with Object
					// = 'camera'.
					int num2 = int.Parse(omniaLayerItem7.Data["objectid"].ToString());
					string filterExpression = "ObjectID = " + num2.ToString() + " AND Object = 'camera'";
					DiagnosticGatewayCalls diagnosticGatewayCalls3 = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
					dataTable3 = diagnosticGatewayCalls3.GetDevicesPaginated("SOGetCameraAlarms", "SO", 0, 1000000, filterExpression, "AlarmTime DESC", "");
					if (dataTable3 != null)
					{
						DataRow[] filtered = dataTable3.Select(filter);
						AddAlarmsToPanel(panelCameraAlarmsContent, filtered);
					}
					break;
				}
				case "roadsideunit":
				{
					panelRoadsideUnitAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), "");
					if (layer2 == null)
					{
						break;
					}
					omniaLayerItem7 = layer2.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					// Roadside unit alarms always come from WS_Diagnostic2, whatever the gateway
					// setting.
					int id2 = int.Parse(omniaLayerItem7.Data["objectid"].ToString());
					DataTable dataTable2 = new WS_Diagnostic.WS_Diagnostic2().NGetRoadsideUnitActiveAlarmsByRoadsideUnitId(id2, sd, ed);
					if (dataTable2 != null)
					{
						DataRow[] filtered = dataTable2.Select(filter);
						AddAlarmsToPanel(panelRoadsideUnitAlarmsContent, filtered);
					}
					break;
				}
				case "environmentsensor":
				{
					panelEnvironmentSensorAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer11 = GetLayer(Request["layerid"].ToString(), "");
					if (layer11 == null)
					{
						break;
					}
					omniaLayerItem7 = layer11.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					DataTable dataTable8 = new DataTable();
					// The environment sensor filter uses the item ID and always goes through the
					// gateway.
					int value3 = int.Parse(omniaLayerItem7.ID.ToString());
					string filterExpression3 = "ObjectID = " + value3.ToString();
					DiagnosticGatewayCalls diagnosticGatewayCalls4 = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
					dataTable8 = diagnosticGatewayCalls4.GetDevicesPaginated("SOGetEnvironmentSensorAlarms", "SO", 0, 1000000, filterExpression3, "AlarmTime DESC", "");
					if (dataTable8 != null)
					{
						DataRow[] filtered = dataTable8.Select(filter);
						AddAlarmsToPanel(panelEnvironmentSensorAlarmsContent, filtered);
					}
					break;
				}
				case "lprunit":
				{
					panelLprUnitAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), "");
					if (layer2 == null)
					{
						break;
					}
					omniaLayerItem7 = layer2.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					DataTable dataTable4 = new DataTable();
					int value2 = int.Parse(omniaLayerItem7.Data["objectid"].ToString());
					string filterExpression2 = "ObjectID = " + value2.ToString();
					if (urlDGApiSPWithoutParams == "")
					{
						dataTable4 = new WS_Diagnostic.WS_Diagnostic2().NGetLprUnitActiveAlarmsByLprUnitId(value2, sd, ed);
					}
					else
					{
						// Only this case uses DiagnosticGatewayApi. It is built from the SP
						// address rather than the base address and called through
						// GetDataFromRestService.
						DiagnosticGatewayApi diagnosticGatewayApi4 = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
						dataTable4 = diagnosticGatewayApi4.GetDataFromRestService("SOGetLprAlarms", filterExpression2, "");
					}
					if (dataTable4 != null)
					{
						DataRow[] filtered = dataTable4.Select(filter);
						AddAlarmsToPanel(panelLprUnitAlarmsContent, filtered);
					}
					break;
				}
				case "detection_unit":
				{
					panelDetectionUnitAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), "");
					if (layer2 == null)
					{
						break;
					}
					omniaLayerItem7 = layer2.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					DataTable dataTable = new DataTable();
					int value = int.Parse(omniaLayerItem7.Data["objectid"].ToString());
					// Detection unit alarms are matched by ControllerID against the item's
					// "objectid" Data entry, restricted to Object = 'Detection Unit'.
					string filterExpression = "ControllerID = " + value.ToString() + " and Object = 'Detection Unit'";
					DiagnosticGatewayCalls diagnosticGatewayCalls2 = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
					dataTable = diagnosticGatewayCalls2.GetDevicesPaginated("SOGetAlarms", "SO", 0, 1000000, filterExpression, "AlarmTime DESC", "");
					if (dataTable != null)
					{
						DataRow[] filtered = dataTable.Select(filter);
						AddAlarmsToPanel(panelDetectionUnitAlarmsContent, filtered);
					}
					break;
				}
				case "vehicle":
				{
					panelVehicleAlarms.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					OmniaLayer layer = GetLayer(Request["layerid"].ToString(), "");
					if (layer == null)
					{
						break;
					}
					omniaLayerItem7 = layer.Items[Request["objectid"].ToString()];
					if (omniaLayerItem7 == null)
					{
						break;
					}
					int objectID = int.Parse(omniaLayerItem7.ID.ToString());
					WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic = new WS_Diagnostic.WS_Diagnostic2();
					DataTable dataTable = wS_Diagnostic.NGetVehicleActiveAlarmsByVehicleId(objectID, sd, ed);
					if (dataTable != null)
					{
						// As with controllers, every vehicle alarm row is listed, without the
						// Blocked filter.
						DataRow[] filtered = dataTable.Select();
						AddAlarmsToPanel(panelVehicleAlarmsContent, filtered);
					}
					break;
				}
				}
				break;
			}
			case "workonsite":
			{
				panelWorkOnSite.Visible = true;
				WS_Status2 wS_Status2 = new WS_Status2();
				// The object id is taken as a controller id. Only the first active work-on-site
				// row within the ed window is shown, and StartTime and EndTime must be non-null.
				int controllerID = int.Parse(Request["objectid"].ToString());
				DataTable activeControllerWorkOnSite = wS_Status2.GetActiveControllerWorkOnSite(controllerID, ed);
				if (activeControllerWorkOnSite != null && activeControllerWorkOnSite.Rows.Count > 0)
				{
					DataRow dataRow = activeControllerWorkOnSite.Rows[0];
					workOnSiteStartDate.Text = GetDateTimeFormatted((DateTime)dataRow["StartTime"]);
					workOnSiteEndDate.Text = GetDateTimeFormatted((DateTime)dataRow["EndTime"]);
					workOnSiteNote.Text = dataRow["Note"].ToString();
					string text33 = GetGlobalResourceObject("PopupResources", "Active").ToString();
					// BlockAlarms is parsed from its text form. True shows the "Active" resource,
					// and any other boolean shows "Non-Active".
					if (!bool.Parse(dataRow["BlockAlarms"].ToString()))
					{
						text33 = GetGlobalResourceObject("PopupResources", "Non-Active").ToString();
					}
					workOnSiteAlarmsBlock.Text = text33;
					tableWorkOnSite.Visible = true;
					tableWorkOnSiteEmpty.Visible = false;
				}
				else
				{
					tableWorkOnSite.Visible = false;
					tableWorkOnSiteEmpty.Visible = true;
				}
				_noActiveWorkOnSite.Text = GetGlobalResourceObject("PopupResources", "NoActiveWorksOnSite").ToString();
				_workOnSiteStartDate.Text = GetGlobalResourceObject("PopupResources", "StartDate").ToString();
				_workOnSiteEndDate.Text = GetGlobalResourceObject("PopupResources", "EndDate").ToString();
				_workOnSiteNote.Text = GetGlobalResourceObject("PopupResources", "Note").ToString();
				_workOnSiteAlarmsBlock.Text = GetGlobalResourceObject("PopupResources", "AlarmsBlock").ToString();
				break;
			}
			case "control":
			{
				panelControl.Visible = true;
				// The control tab lists the external applications that can open the selected
				// object. Each list entry is a Hashtable bound to a repeater, and a no-data label
				// is shown when the list is empty.
				switch (Request["omniatype"].ToString())
				{
				case "controller":
				{
					panelControllerControl.Visible = true;
					OmniaLayerItem omniaLayerItem7 = null;
					// This resolves the controller item the same way as the controller alarm case.
					if (Request["objectid"] != null)
					{
						DiagnosticGatewayCalls diagnosticGatewayCalls4 = new DiagnosticGatewayCalls();
						DataTable dataTable2;
						if (diagnosticGatewayCalls4.urlDiagnosticGatewayApi == "")
						{
							WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic2 = new WS_Diagnostic.WS_Diagnostic2();
							dataTable2 = wS_Diagnostic2.NGetControllersStatusOverview(int.Parse(Request["objectid"].ToString()), sd, ed);
						}
						else
						{
							dataTable2 = diagnosticGatewayCalls4.GetDevices("DG_GetControllers", "MV", "", Request["objectid"].ToString(), sd, ed, "", "");
						}
						foreach (DataRow dataRow3 in dataTable2.Rows)
						{
							if (dataRow3["ControllerID"] != DBNull.Value && dataRow3["ControllerID"].ToString() == Request["objectid"].ToString())
							{
								omniaLayerItem7 = MapHelper.GetControllerItemFromDataRow(dataRow3, "1|1|1|1");
								break;
							}
						}
					}
					else
					{
						OmniaLayer layer = GetLayer(Request["layerid"].ToString(), "");
						if (layer != null)
						{
							omniaLayerItem7 = layer.Items[Request["objectid"].ToString()];
						}
					}
					if (omniaLayerItem7 == null)
					{
						break;
					}
					string value2 = (string)omniaLayerItem7.Data["controllerid"];
					string value3 = (string)omniaLayerItem7.Data["roadsideunitid"];
					string value4 = (string)omniaLayerItem7.Data["controllerurl"];
					ArrayList arrayList = new ArrayList();
					ArrayList arrayList2 = GetExternalAppForObject(Session);
					Hashtable externalApplications3 = GetExternalApplications(Session);
					// Session entries match when they are of type INTERSECTION with the
					// controller's id, or of type ROADSIDEUNIT with its roadside unit id.
					// ApplicationKey must exist in the applications table, because the lookup
					// result is dereferenced.
					foreach (Hashtable item in arrayList2)
					{
						int num2 = int.Parse(item["ObjectTypeID"].ToString());
						if ((num2 == (int)StaticWebObjectType.INTERSECTION && item["ObjectID"].ToString() == value2) || (num2 == (int)StaticWebObjectType.ROADSIDEUNIT && item["ObjectID"].ToString() == value3))
						{
							Hashtable hashtable8 = (Hashtable)externalApplications3[item["ApplicationKey"]];
							// The session entry is cloned so that the added keys stay out of the
							// session data. Hashtable.Add throws if the entry already carries a
							// Description or ObjectDescription key.
							Hashtable hashtable9 = (Hashtable)item.Clone();
							hashtable9.Add("Description", hashtable8["Description"]);
							hashtable9.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
							arrayList.Add(hashtable9);
						}
					}
					// A controller URL adds a synthetic "ObjectUrl" entry whose ObjectID is the
					// URL wrapped in single quotes. Session-matched entries keep their original
					// ObjectID.
					if (!string.IsNullOrEmpty(value4))
					{
						Hashtable hashtable10 = new Hashtable();
						hashtable10.Add("Description", GetGlobalResourceObject("EquipmentView", "Web").ToString());
						hashtable10.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
						hashtable10.Add("ObjectID", "'" + value4 + "'");
						hashtable10.Add("ApplicationKey", "ObjectUrl");
						arrayList.Add(hashtable10);
					}
					// A non-empty list is bound to the repeater. An empty one hides the repeater
					// and shows the shared no-control-data label.
					if (arrayList.Count > 0)
					{
						panelControllerControlApplications.DataSource = arrayList;
						panelControllerControlApplications.DataBind();
					}
					else
					{
						ShowNoDataMessage_Control(panelControllerControlApplications);
					}
					break;
				}
				case "vms":
				{
					panelVMSControl.Visible = true;
					DataRow dataRow = null;
					if (Request["objectid"] != null)
					{
						WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic3 = new WS_Diagnostic.WS_Diagnostic2();
						// The sign's URL comes from the first row of the VariableMessageSign
						// status overview. Without a row, no "ObjectUrl" entry is added.
						DataTable dataTable4 = wS_Diagnostic3.NGetObjectStatusOverview(int.Parse(Request["objectid"].ToString()), "VariableMessageSign");
						if (dataTable4 != null && dataTable4.Rows.Count > 0)
						{
							dataRow = dataTable4.Rows[0];
						}
					}
					OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), "");
					if (layer2 == null)
					{
						break;
					}
					// Session entries are matched against the layer item's ID, not against the raw
					// objectid.
					string iD3 = layer2.Items[Request["objectid"].ToString()].ID;
					string value9 = null;
					if (dataRow != null)
					{
						value9 = (string)dataRow["url"];
					}
					ArrayList arrayList5 = new ArrayList();
					ArrayList arrayList6 = GetExternalAppForObject(Session);
					Hashtable externalApplications5 = GetExternalApplications(Session);
					foreach (Hashtable item4 in arrayList6)
					{
						if (int.Parse(item4["ObjectTypeID"].ToString()) == (int)StaticWebObjectType.VMS && item4["ObjectID"].ToString() == iD3)
						{
							Hashtable hashtable12 = (Hashtable)externalApplications5[item4["ApplicationKey"]];
							Hashtable hashtable13 = (Hashtable)item4.Clone();
							hashtable13.Add("Description", hashtable12["Description"]);
							hashtable13.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
							arrayList5.Add(hashtable13);
						}
					}
					if (!string.IsNullOrEmpty(value9))
					{
						Hashtable hashtable14 = new Hashtable();
						hashtable14.Add("Description", GetGlobalResourceObject("EquipmentView", "Web").ToString());
						hashtable14.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
						hashtable14.Add("ObjectID", "'" + value9 + "'");
						hashtable14.Add("ApplicationKey", "ObjectUrl");
						arrayList5.Add(hashtable14);
					}
					if (arrayList5.Count > 0)
					{
						panelVMSControlApplications.DataSource = arrayList5;
						panelVMSControlApplications.DataBind();
					}
					else
					{
						ShowNoDataMessage_Control(panelVMSControlApplications);
					}
					break;
				}
				case "parkinghouse":
				{
					panelParkingHouseControl.Visible = true;
					OmniaLayer layer3 = GetLayer(Request["layerid"].ToString(), "");
					if (layer3 == null)
					{
						break;
					}
					OmniaLayerItem omniaLayerItem3 = layer3.Items[Request["objectid"].ToString()];
					// Parking houses only offer session-configured applications, without a URL
					// entry.
					string iD2 = omniaLayerItem3.ID;
					ArrayList arrayList3 = new ArrayList();
					ArrayList arrayList4 = GetExternalAppForObject(Session);
					Hashtable externalApplications4 = GetExternalApplications(Session);
					foreach (Hashtable item2 in arrayList4)
					{
						if (int.Parse(item2["ObjectTypeID"].ToString()) == (int)StaticWebObjectType.PARKINGHOUSE && item2["ObjectID"].ToString() == iD2)
						{
							Hashtable hashtable8 = (Hashtable)externalApplications4[item2["ApplicationKey"]];
							Hashtable hashtable9 = (Hashtable)item2.Clone();
							hashtable9.Add("Description", hashtable8["Description"]);
							hashtable9.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
							arrayList3.Add(hashtable9);
						}
					}
					if (arrayList3.Count > 0)
					{
						panelParkingHouseControlApplications.DataSource = arrayList3;
						panelParkingHouseControlApplications.DataBind();
					}
					else
					{
						ShowNoDataMessage_Control(panelParkingHouseControlApplications);
					}
					break;
				}
				case "streetlight":
				{
					panelStreelighControl.Visible = true;
					break;
				}
				case "bus":
				{
					panelBusControl.Visible = true;
					break;
				}
				case "camera":
				{
					string text26 = Request["objectid"].ToString();
					WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
					// GetCameraSystem's result is not kept, and WS_Topology2 is constructed
					// without being used.
					wS_Configuration.GetCameraSystem();
					new WS_Topology2();
					panelCameraControl.Visible = true;
					DataRow dataRow = null;
					if (Request["objectid"] != null)
					{
						WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic = new WS_Diagnostic.WS_Diagnostic2();
						DataTable dataTable = wS_Diagnostic.NGetObjectStatusOverview(int.Parse(Request["objectid"].ToString()), "VbidUnit");
						if (dataTable != null && dataTable.Rows.Count > 0)
						{
							dataRow = dataTable.Rows[0];
						}
					}
					ArrayList arrayList = new ArrayList();
					ArrayList arrayList2 = GetExternalAppForObject(Session);
					Hashtable externalApplications2 = GetExternalApplications(Session);
					foreach (Hashtable item in arrayList2)
					{
						int num2 = int.Parse(item["ObjectTypeID"].ToString());
						// Object type IDs 16 or 32 are matched against the raw objectid. Unlike
						// the controller, VMS and parking house cases, entries whose application
						// key is absent or has an empty table are skipped here.
						if ((num2 == 16 || num2 == 32) && item["ObjectID"].ToString() == text26)
						{
							Hashtable hashtable7 = (Hashtable)externalApplications2[item["ApplicationKey"]];
							if (hashtable7 != null && hashtable7.Count > 0)
							{
								Hashtable hashtable8 = (Hashtable)item.Clone();
								hashtable8.Add("Description", hashtable7["Description"]);
								hashtable8.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
								arrayList.Add(hashtable8);
							}
						}
					}
					string text27 = ((dataRow == null) ? "" : dataRow["Url"].ToString());
					if (!string.IsNullOrEmpty(text27))
					{
						Hashtable hashtable9 = new Hashtable();
						hashtable9.Add("Description", GetGlobalResourceObject("EquipmentView", "Web").ToString());
						hashtable9.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
						hashtable9.Add("ObjectID", "'" + text27 + "'");
						hashtable9.Add("ApplicationKey", "ObjectUrl");
						arrayList.Add(hashtable9);
					}
					if (arrayList.Count > 0)
					{
						panelCameraControlApplications.DataSource = arrayList;
						panelCameraControlApplications.DataBind();
					}
					else
					{
						ShowNoDataMessage_Control(panelCameraControlApplications);
					}
					break;
				}
				case "lprunit":
				{
					panelLprUnitControl.Visible = true;
					DataRow dataRow = null;
					if (Request["objectid"] != null)
					{
						WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic3 = new WS_Diagnostic.WS_Diagnostic2();
						DataTable dataTable3 = wS_Diagnostic3.NGetObjectStatusOverview(int.Parse(Request["objectid"].ToString()), "LprUnit");
						if (dataTable3 != null && dataTable3.Rows.Count > 0)
						{
							dataRow = dataTable3.Rows[0];
						}
					}
					ArrayList arrayList7 = new ArrayList();
					ArrayList arrayList8 = GetExternalAppForObject(Session);
					Hashtable externalApplications6 = GetExternalApplications(Session);
					foreach (Hashtable item5 in arrayList8)
					{
						// LPR units compare ObjectID with the raw objectid, skip unknown
						// application keys, and bind the list even when it is empty, so the
						// no-data label is never shown for them.
						if (int.Parse(item5["ObjectTypeID"].ToString()) == (int)StaticWebObjectType.LPRUNIT && item5["ObjectID"].ToString() == Request["objectid"])
						{
							Hashtable hashtable15 = (Hashtable)externalApplications6[item5["ApplicationKey"]];
							if (hashtable15 != null && hashtable15.Count > 0)
							{
								Hashtable hashtable16 = (Hashtable)item5.Clone();
								hashtable16.Add("Description", hashtable15["Description"]);
								hashtable16.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
								arrayList7.Add(hashtable16);
							}
						}
					}
					string text34 = ((dataRow == null) ? "" : dataRow["Url"].ToString());
					if (!string.IsNullOrEmpty(text34))
					{
						Hashtable hashtable17 = new Hashtable();
						hashtable17.Add("Description", GetGlobalResourceObject("EquipmentView", "Web").ToString());
						hashtable17.Add("ObjectDescription", Request["description"].ToString().Replace("'", "").Replace("\\", ""));
						hashtable17.Add("ObjectID", "'" + text34 + "'");
						hashtable17.Add("ApplicationKey", "ObjectUrl");
						arrayList7.Add(hashtable17);
					}
					panelLprUnitControlApplications.DataSource = arrayList7;
					panelLprUnitControlApplications.DataBind();
					break;
				}
				case "event":
				{
					// For events the whole control panel is hidden.
					panelControl.Visible = false;
					break;
				}
				case "environmentsensor":
				{
					ShowNoDataMessage_Control(panelEnvironmentSensorControlAplications);
					break;
				}
				case "detection_unit":
				{
					ShowNoDataMessage_Control(panelDetectionUnitControlAplications);
					break;
				}
				}
				break;
			}
			case "vehicles":
			{
				// Request["almid"] must be present, because ToString is called on it. An empty
				// value skips the tab entirely.
				string text3 = Request["almid"].ToString();
				if (string.IsNullOrEmpty(text3))
				{
					break;
				}
				try
				{
					int id = int.Parse(text3);
					WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic4 = new WS_Diagnostic.WS_Diagnostic2();
					DataTable dataTable8 = wS_Diagnostic4.NGetEngagedVehicleByAlarmInstanceId(id);
					WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
					// Each vehicle's GUID is upper-cased so that it can match the engaged
					// parameters' values, which are upper-cased the same way. The display name is
					// built by GetVehicleEngagedName.
					var source = from b in wS_Configuration.MPGetVehiclesList().AsEnumerable()
						select new
						{
							id = b.Field<int>("VehicleID"),
							guid = b.Field<Guid>("GUID").ToString().ToUpperInvariant(),
							name = GetVehicleEngagedName(b.Field<string>("ExternalCode"), b.Field<string>("Description"))
						};
					var source2 = from d in dataTable8.AsEnumerable()
						select new
						{
							id = d.Field<int>("ParameterProgressID"),
							parametername = d.Field<string>("ParameterName"),
							parametervalue = d.Field<object>("ParameterValue").ToString().ToUpperInvariant()
						};
					// An inner join: parameters that match no vehicle GUID drop out, and a vehicle
					// matched by two parameters appears twice.
					List<VehicleItem> list = (from a in source
						join b in source2 on a.guid equals b.parametervalue
						select new VehicleItem
						{
							id = a.id,
							desc = a.name
						}).ToList();
					// The panel becomes visible only when at least one vehicle matched. Any
					// failure, including a non-numeric almid, is swallowed by the empty catch and
					// leaves the panel hidden.
					if (list != null && list.Count() > 0)
					{
						panelEngagedVehicles.Visible = true;
						AddEngagedVehiclesToPanel(panelEngagedVehiclesContent, list);
					}
				}
				catch
				{
				}
				break;
			}
			case "emergency":
			{
				panelEmergency.Visible = true;
				OmniaLayerItem omniaLayerItem = null;
				OmniaLayer layer2 = GetLayer(Request["layerid"].ToString(), "");
				if (layer2 == null)
				{
					break;
				}
				omniaLayerItem = layer2.Items[Request["objectid"].ToString()];
				if (omniaLayerItem == null)
				{
					break;
				}
				int id2 = int.Parse(omniaLayerItem.ID.ToString());
				// The current session user's id is passed with the vehicle id, so the session must
				// hold a currentUser.
				User user = (User)HttpContext.Current.Session["currentUser"];
				WS_Diagnostic.WS_Diagnostic2 wS_Diagnostic = new WS_Diagnostic.WS_Diagnostic2();
				DataTable dataTable = wS_Diagnostic.NGetVehicleEmergencyByVehicleId(id2, user._iUserID);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					AddEmergencyToPanel(panelEmergencyContent, dataTable.Rows[0]);
				}
				else
				{
					AddEmergencyToPanel(panelEmergencyContent, null);
				}
				break;
			}
			case "notes":
			{
				panelEventNotes.Visible = true;
				OmniaLayerItem omniaLayerItem = null;
				OmniaLayer layer = GetLayer(Request["layerid"].ToString(), "");
				if (layer != null)
				{
					// Notes are keyed by the "code" parameter. The text is HTML-encoded before
					// being wrapped in a div; empty notes show the DiagnosticStatus "NoData" text,
					// and no rows leave the literal untouched.
					omniaLayerItem = layer.Items[Request["code"].ToString()];
					if (omniaLayerItem != null)
					{
						string items = omniaLayerItem.ID.ToString();
						WS_Gartatro.WS_Gartatro wS_Gartatro = new WS_Gartatro.WS_Gartatro();
						DataTable specificEventNotes = wS_Gartatro.GetSpecificEventNotes(items);
						if (specificEventNotes != null && specificEventNotes.Rows.Count > 0)
						{
							string text21 = ((!string.IsNullOrEmpty(specificEventNotes.Rows[0]["notes"].ToString())) ? HttpUtility.HtmlEncode((string)specificEventNotes.Rows[0]["notes"]) : ((string)GetGlobalResourceObject("DiagnosticStatus", "NoData")));
							litEventNotes.Text = "<div style='margin:10px;'>" + text21 + "</div>";
						}
					}
				}
				break;
			}
			}
		}
	}

	/// <summary>
	/// Returns "" for a null column. A column whose type name is DateTime is formatted with
	/// GetDateTimeFormatted, and any other type uses ToString.
	/// </summary>
	private string GetDatarowValue(DataRow dr, string columnName)
	{
		string result = "";
		if (dr[columnName] != DBNull.Value)
		{
			result = ((!(dr.Table.Columns[columnName].DataType.Name.ToLower() == "datetime")) ? dr[columnName].ToString() : GetDateTimeFormatted(Convert.ToDateTime(dr[columnName])));
		}
		return result;
	}

	/// <summary>
	/// Every control repeater shares the single noControlDataLabel, and the message is fixed
	/// English text.
	/// </summary>
	private void ShowNoDataMessage_Control(Repeater repeater)
	{
		ShowNoDataMessage(repeater, noControlDataLabel, "No control actions available");
	}

	/// <summary>
	/// Hides the repeater and shows the given label with the given text instead.
	/// </summary>
	private void ShowNoDataMessage(Repeater repeater, Label label, string message)
	{
		repeater.Visible = false;
		label.Text = message;
		label.Visible = true;
	}

	/// <summary>
	/// Joins the code and description with " - " when both are present, otherwise uses whichever
	/// one is present. ("V1","Van") gives "V1 - Van", (null,"Van") gives "Van", ("V1",null) gives
	/// "V1", and two empty inputs give "".
	/// </summary>
	private string GetVehicleEngagedName(string code, string desc)
	{
		string text = string.Empty;
		if (!string.IsNullOrEmpty(code))
		{
			text = code;
		}
		if (!string.IsNullOrEmpty(desc))
		{
			if (text.Length > 0)
			{
				text = text + " - " + desc;
			}
			else
			{
				text = desc;
			}
		}
		return text;
	}

	/// <summary>
	/// An empty array replaces the panel's content with the "NoActiveAlarms" text. Otherwise it
	/// builds a table with an icon column, a description column and a time column, and adds one row
	/// per alarm in the array's order.
	/// </summary>
	public void AddAlarmsToPanel(HtmlGenericControl panel, DataRow[] filtered)
	{
		if (filtered.Length == 0)
		{
			panel.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			panel.InnerHtml = (string)GetGlobalResourceObject("PopupResources", "NoActiveAlarms");
			return;
		}
		Table table = new Table();
		table.Attributes["style"] = "width:100%";
		TableRow tableRow = new TableRow();
		TableCell tableCell = new TableCell();
		tableCell.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "");
		tableCell.Text = "&nbsp;";
		TableCell tableCell2 = new TableCell();
		tableCell2.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "");
		tableCell2.Text = GetGlobalResourceObject("PopupResources", "Description").ToString();
		TableCell tableCell3 = new TableCell();
		tableCell3.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "");
		tableCell3.Text = GetGlobalResourceObject("PopupResources", "AlarmTime").ToString();
		tableRow.Controls.Add(tableCell);
		tableRow.Controls.Add(tableCell2);
		tableRow.Controls.Add(tableCell3);
		table.Controls.Add(tableRow);
		for (int i = 0; i < filtered.Length; i++)
		{
			TableRow tableRow2 = new TableRow();
			DataRow dataRow = filtered[i];
			// AlarmColor is assigned after Color, so when a table has both columns AlarmColor
			// decides the row colour.
			if (dataRow.Table.Columns.Contains("Color"))
			{
				tableRow2.Attributes["style"] = "color:" + dataRow["Color"].ToString();
			}
			if (dataRow.Table.Columns.Contains("AlarmColor"))
			{
				tableRow2.Attributes["style"] = "color:" + dataRow["AlarmColor"].ToString();
			}
			TableCell tableCell4 = new TableCell();
			tableCell4.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			bool flag = true;
			// Each icon check clears the cell first, so a MANUAL alarm type replaces the
			// acknowledged icon. The warning icon appears only when neither check matched. The
			// MANUAL comparison ignores case.
			if (dataRow.Table.Columns.Contains("Acknowledged") && bool.Parse(dataRow["Acknowledged"].ToString()))
			{
				tableCell4.Controls.Clear();
				var image = new System.Web.UI.WebControls.Image
				{
					ImageUrl = "~/Img/button_accept_yellow.png"
				};
				tableCell4.Controls.Add(image);
				flag = false;
			}
			if (dataRow.Table.Columns.Contains("AlarmTypeDescription") && string.Equals(dataRow["AlarmTypeDescription"].ToString(), "MANUAL", StringComparison.CurrentCultureIgnoreCase))
			{
				tableCell4.Controls.Clear();
				var image2 = new System.Web.UI.WebControls.Image
				{
					ImageUrl = "~/Img/all-manual-alarms.png"
				};
				tableCell4.Controls.Add(image2);
				flag = false;
			}
			if (flag)
			{
				tableCell4.Controls.Clear();
				var image3 = new System.Web.UI.WebControls.Image
				{
					ImageUrl = "~/Img/warning.png"
				};
				tableCell4.Controls.Add(image3);
			}
			tableRow2.Controls.Add(tableCell4);
			TableCell tableCell5 = new TableCell();
			tableCell5.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			// AlarmDetails or ObjectAlarmDetails is shown when non-empty; otherwise
			// AlarmDescription is used. The chosen text is HTML-encoded into both the tooltip and
			// the cell body.
			if (dataRow.Table.Columns.Contains("AlarmDetails"))
			{
				if (!string.IsNullOrEmpty(dataRow["AlarmDetails"].ToString()) && dataRow["AlarmDetails"] != DBNull.Value)
				{
					tableCell5.Text = "<div title = '" + HttpUtility.HtmlEncode(dataRow["AlarmDetails"].ToString()) + "'>" + HttpUtility.HtmlEncode(dataRow["AlarmDetails"].ToString()) + "</div>";
				}
				else
				{
					tableCell5.Text = "<div title = '" + HttpUtility.HtmlEncode(dataRow["AlarmDescription"].ToString()) + "'>" + HttpUtility.HtmlEncode(dataRow["AlarmDescription"].ToString()) + "</div>";
				}
			}
			else if (dataRow.Table.Columns.Contains("ObjectAlarmDetails"))
			{
				if (!string.IsNullOrEmpty(dataRow["ObjectAlarmDetails"].ToString()) && dataRow["ObjectAlarmDetails"] != DBNull.Value)
				{
					tableCell5.Text = "<div title = '" + HttpUtility.HtmlEncode(dataRow["ObjectAlarmDetails"].ToString()) + "'>" + HttpUtility.HtmlEncode(dataRow["ObjectAlarmDetails"].ToString()) + "</div>";
				}
				else
				{
					tableCell5.Text = "<div title = '" + HttpUtility.HtmlEncode(dataRow["AlarmDescription"].ToString()) + "'>" + HttpUtility.HtmlEncode(dataRow["AlarmDescription"].ToString()) + "</div>";
				}
			}
			else
			{
				tableCell5.Text = "<div title = '" + HttpUtility.HtmlEncode(dataRow["AlarmDescription"].ToString()) + "'>" + HttpUtility.HtmlEncode(dataRow["AlarmDescription"].ToString()) + "</div>";
			}
			tableRow2.Controls.Add(tableCell5);
			TableCell tableCell6 = new TableCell();
			// Under RTL the time cell gets the "contentcell-ltr" class, while the other cells get
			// "-rtl". AlarmTime must hold a DateTime, because it is cast directly.
			tableCell6.Attributes["class"] = "contentcell" + (isRTLSupported ? "-ltr" : "");
			DateTime value = (DateTime)dataRow["AlarmTime"];
			tableCell6.Text = GetDateTimeFormatted(value);
			tableRow2.Controls.Add(tableCell6);
			table.Controls.Add(tableRow2);
		}
		panel.Controls.Add(table);
	}

	/// <summary>
	/// Maps condition values 0 to 7 to border colours, with 6 and 7 sharing one colour. Any other
	/// value, such as 8 or -1, falls back to the same grey that 1 uses.
	/// </summary>
	private string GetColorByCondition(int condition)
	{
		string result = "#C7C7C7";
		switch (condition)
		{
		case 7:
		case 6:
			result = "#B10318";
			break;
		case 5:
			result = "#D42526";
			break;
		case 4:
			result = "#FFC156";
			break;
		case 3:
			result = "#1F77B4";
			break;
		case 2:
			result = "#2D8B3F";
			break;
		case 1:
			result = "#C7C7C7";
			break;
		case 0:
			result = "#A9D08E";
			break;
		}
		return result;
	}

	/// <summary>
	/// A null row shows the "NoActiveEmergences" text. Otherwise a row is added for each of Status,
	/// RequestStart, RequestEnd and AuthorizationEnd that exists in the table. Values go in through
	/// InnerText, which HTML-encodes them.
	/// </summary>
	public void AddEmergencyToPanel(HtmlGenericControl panel, DataRow row)
	{
		if (row == null)
		{
			panel.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			panel.InnerHtml = (string)GetGlobalResourceObject("PopupResources", "NoActiveEmergences");
			return;
		}
		Table table = new Table();
		table.Attributes["style"] = "width:100%";
		table.Attributes["cellpadding"] = "0";
		table.Attributes["cellspacing"] = "0";
		if (row.Table.Columns.Contains("Status"))
		{
			TableRow tableRow = new TableRow();
			TableCell tableCell = new TableCell();
			tableCell.Attributes["style"] = "width:106px";
			HtmlGenericControl htmlGenericControl = new HtmlGenericControl("DIV");
			htmlGenericControl.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "") + " oneline";
			htmlGenericControl.InnerText = GetGlobalResourceObject("PopupResources", "Status").ToString();
			tableCell.Controls.Add(htmlGenericControl);
			tableRow.Controls.Add(tableCell);
			TableCell tableCell2 = new TableCell();
			tableCell2.Attributes["class"] = "oneline";
			tableCell2.Attributes["style"] = "width:290px";
			HtmlGenericControl htmlGenericControl2 = new HtmlGenericControl("DIV");
			htmlGenericControl2.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			// Status must be an int. Only 2 shows the authorized text, and every other value shows
			// the not-authorized text.
			if ((int)row["Status"] == 2)
			{
				htmlGenericControl2.InnerText = GetGlobalResourceObject("PopupResources", "Emergency authorized").ToString();
			}
			else
			{
				htmlGenericControl2.InnerText = GetGlobalResourceObject("PopupResources", "Emergency not authorized").ToString();
			}
			tableCell2.Controls.Add(htmlGenericControl2);
			tableRow.Controls.Add(tableCell2);
			table.Controls.Add(tableRow);
		}
		if (row.Table.Columns.Contains("RequestStart"))
		{
			TableRow tableRow2 = new TableRow();
			TableCell tableCell3 = new TableCell();
			tableCell3.Attributes["style"] = "width:106px";
			HtmlGenericControl htmlGenericControl3 = new HtmlGenericControl("DIV");
			htmlGenericControl3.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "") + " oneline";
			htmlGenericControl3.InnerText = GetGlobalResourceObject("PopupResources", "Request time").ToString();
			tableCell3.Controls.Add(htmlGenericControl3);
			tableRow2.Controls.Add(tableCell3);
			TableCell tableCell4 = new TableCell();
			tableCell4.Attributes["class"] = "oneline";
			tableCell4.Attributes["style"] = "width:290px";
			HtmlGenericControl htmlGenericControl4 = new HtmlGenericControl("DIV");
			htmlGenericControl4.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			// A null request start or end still adds the row, with an empty value cell.
			// Authorization end, by contrast, is skipped entirely when null.
			if (row["RequestStart"] != DBNull.Value)
			{
				DateTime value = (DateTime)row["RequestStart"];
				htmlGenericControl4.InnerText = GetDateTimeFormatted(value);
			}
			tableCell4.Controls.Add(htmlGenericControl4);
			tableRow2.Controls.Add(tableCell4);
			table.Controls.Add(tableRow2);
		}
		if (row.Table.Columns.Contains("RequestEnd"))
		{
			TableRow tableRow3 = new TableRow();
			TableCell tableCell5 = new TableCell();
			tableCell5.Attributes["style"] = "width:106px";
			HtmlGenericControl htmlGenericControl5 = new HtmlGenericControl("DIV");
			htmlGenericControl5.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "") + " oneline";
			htmlGenericControl5.InnerText = GetGlobalResourceObject("PopupResources", "Expiration time").ToString();
			tableCell5.Controls.Add(htmlGenericControl5);
			tableRow3.Controls.Add(tableCell5);
			TableCell tableCell6 = new TableCell();
			tableCell6.Attributes["class"] = "oneline";
			tableCell6.Attributes["style"] = "width:290px";
			HtmlGenericControl htmlGenericControl6 = new HtmlGenericControl("DIV");
			htmlGenericControl6.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			if (row["RequestEnd"] != DBNull.Value)
			{
				DateTime value2 = (DateTime)row["RequestEnd"];
				htmlGenericControl6.InnerText = GetDateTimeFormatted(value2);
			}
			tableCell6.Controls.Add(htmlGenericControl6);
			tableRow3.Controls.Add(tableCell6);
			table.Controls.Add(tableRow3);
		}
		if (row.Table.Columns.Contains("AuthorizationEnd") && DBNull.Value != row["AuthorizationEnd"])
		{
			TableRow tableRow4 = new TableRow();
			TableCell tableCell7 = new TableCell();
			tableCell7.Attributes["style"] = "width:106px";
			HtmlGenericControl htmlGenericControl7 = new HtmlGenericControl("DIV");
			htmlGenericControl7.Attributes["class"] = "labelcell" + (isRTLSupported ? "-rtl" : "") + " oneline";
			htmlGenericControl7.InnerText = GetGlobalResourceObject("PopupResources", "Authorization end").ToString();
			tableCell7.Controls.Add(htmlGenericControl7);
			tableRow4.Controls.Add(tableCell7);
			TableCell tableCell8 = new TableCell();
			tableCell8.Attributes["class"] = "oneline";
			tableCell8.Attributes["style"] = "width:290px";
			HtmlGenericControl htmlGenericControl8 = new HtmlGenericControl("DIV");
			htmlGenericControl8.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			if (row["AuthorizationEnd"] != DBNull.Value)
			{
				DateTime value3 = (DateTime)row["AuthorizationEnd"];
				htmlGenericControl8.InnerText = GetDateTimeFormatted(value3);
			}
			tableCell8.Controls.Add(htmlGenericControl8);
			tableRow4.Controls.Add(tableCell8);
			table.Controls.Add(tableRow4);
		}
		panel.Controls.Add(table);
	}

	/// <summary>
	/// Returns null as this page's access function code for the OMNIAPage base class.
	/// </summary>
	public override string GetPageAccessFunctionCode()
	{
		return null;
	}

	/// <summary>
	/// Fills the controller status panel from the item's Data entries, then adds one label and
	/// value row to tableControllerStatus per controller parameter. It reads Request["objectid"]
	/// itself, so it depends on the current request as well as on the item.
	/// </summary>
	private void UpdateControllerStatusTab(OmniaLayerItem item)
	{
		controllerExternalCode.Text = (string)item.Data["controllerexternalcode"];
		controllerStatus.Text = (string)item.Data["controllerstatus"];
		_controllerCode.Text = GetGlobalResourceObject("PopupResources", "ControllerCode").ToString();
		_controllerStatus.Text = GetGlobalResourceObject("PopupResources", "Status").ToString();
		_controllerOp.Text = GetGlobalResourceObject("SystemSettings", "OperationMode").ToString();
		_controllerPlan.Text = GetGlobalResourceObject("PopupResources", "ControllerPlan").ToString();
		_controllerModel.Text = GetGlobalResourceObject("PopupResources", "ControllerModel").ToString();
		_controllerContractor.Text = GetGlobalResourceObject("PopupResources", "ControllerContractor").ToString();
		_controllerResponsible.Text = GetGlobalResourceObject("PopupResources", "ControllerResponsible").ToString();
		_controllerIntersecType.Text = GetGlobalResourceObject("PopupResources", "IntersectionType").ToString();
		_trControllerRoadName.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
		_controllerLatitude.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
		_controllerLongitude.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
		_controllerLastUpdate.Text = GetGlobalResourceObject("PopupResources", "LastUpdateController").ToString();
		controllerOperationMode.Text = (string)item.Data["controlleroperationmode"];
		string text = (string)item.Data["ControllerSourceDescription"];
		string text2 = (string)item.Data["controllerplan"];
		// A non-empty source description is appended to the plan in parentheses; plan "P2" with
		// source "S" gives "P2 (S)".
		if (text != "")
		{
			text2 = text2 + " (" + text + ")";
		}
		controllerPlan.Text = text2;
		controllerType.Text = (string)item.Data["controllertype"];
		string text3 = (string)item.Data["Contractor"];
		// The contractor, responsible and intersection type rows are only ever made visible here,
		// when their value is non-empty. Otherwise they keep their markup visibility.
		if (text3 != "")
		{
			controllerContractorRow.Visible = true;
			controllerContractor.Text = text3;
		}
		string text4 = (string)item.Data["Responsible"];
		if (text4 != "")
		{
			controllerResponsibleRow.Visible = true;
			controllerResponsible.Text = text4;
		}
		string text5 = (string)item.Data["IntersectionTypeName"];
		if (text5 != "")
		{
			controllerIntersectionTypeRow.Visible = true;
			controllerIntersectionType.Text = text5;
		}
		if (string.IsNullOrEmpty(item.RoadName))
		{
			TrControllerRoad.Visible = false;
		}
		else
		{
			TrControllerRoad.Visible = true;
			controllerRoadName.Text = item.RoadName;
		}
		// These coordinates use XCoord and YCoord with default ToString, unlike the X and Y fields
		// that the other panels format.
		controllerCoordinateX.Text = item.XCoord.ToString();
		controllerCoordinateY.Text = item.YCoord.ToString();
		controllerLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
		if ((string)item.Data["roadsideunitid"] != "")
		{
			// The roadside unit type is localised through the RoadsideUnitsTypes resources, and
			// the raw type text is used when no resource exists.
			string text6 = (string)GetGlobalResourceObject("RoadsideUnitsTypes", (string)item.Data["roadsideunittype"]);
			if (string.IsNullOrEmpty(text6))
			{
				text6 = (string)item.Data["roadsideunittype"];
			}
			roadsideUnitExternalCode.Text = (string)item.Data["roadsideunitexternalcode"];
			_roadsideUniteCode.Text = GetGlobalResourceObject("PopupResources", "RoadsideUnitCode").ToString();
			_roadsideStatus.Text = GetGlobalResourceObject("PopupResources", "RoadsideUnitStatus").ToString();
			_roadsideUnitModel.Text = GetGlobalResourceObject("PopupResources", "RoadsideUnitModel").ToString();
			_roadsideunitPlan.Text = GetGlobalResourceObject("PopupResources", "RoadsideUnitPlan").ToString();
			_RSULastUpdate.Text = GetGlobalResourceObject("PopupResources", "LastUpdateRSU").ToString();
			string text7 = "";
			if (!string.IsNullOrEmpty((string)item.Data["roadsideunitstatus"]))
			{
				text7 = LocalizeString((string)item.Data["roadsideunitstatus"]);
			}
			roadsideUnitStatus.Text = text7;
			roadsideUnitPlan.Text = (string)item.Data["roadsideunitplan"];
			roadsideUnitType.Text = text6;
			roadsideUnitLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
		}
		else
		{
			roadsideUnitExternalCodeRow.Visible = false;
			roadsideUnitLastUpdateRow.Visible = false;
			roadsideUnitPlanRow.Visible = false;
			roadsideUnitStatusRow.Visible = false;
			roadsideUnitTypeRow.Visible = false;
		}
		int controllerId = int.Parse(Request["objectid"].ToString());
		WS_Configuration.WS_Configuration wS_Configuration = new WS_Configuration.WS_Configuration();
		// When the SCATS configuration has any rows, the plan row is hidden.
		if (wS_Configuration.GetScatsConfiguration().Rows.Count > 0)
		{
			controllerPlanRow.Visible = false;
		}
		DataTable controllerParametersForPopup = wS_Configuration.GetControllerParametersForPopup(controllerId);
		if (controllerParametersForPopup == null || controllerParametersForPopup.Rows.Count <= 0)
		{
			return;
		}
		foreach (DataRow dataRow in (InternalDataCollectionBase)controllerParametersForPopup.Rows)
		{
			string value = string.Empty;
			if (dataRow["ParameterValue"] != DBNull.Value)
			{
				value = dataRow["ParameterValue"].ToString();
			}
			HtmlTableRow htmlTableRow = new HtmlTableRow();
			HtmlTableCell htmlTableCell = new HtmlTableCell();
			// Parameter labels and values are written as raw HTML. A null ParameterValue gives an
			// empty cell.
			htmlTableCell.InnerHtml = "<div class=\"" + (isRTLSupported ? "labelcell-rtl" : "labelcell") + " oneline\" style=\"width: \">" + dataRow["ParameterLabel"].ToString() + "</div>";
			HtmlTableCell htmlTableCell2 = new HtmlTableCell();
			htmlTableCell2.Attributes.Add("class", "oneline");
			htmlTableCell2.Attributes.Add("style", "width: ");
			htmlTableCell2.InnerHtml = "<div class=\"" + (isRTLSupported ? "contentcell-rtl" : "contentcell") + " oneline\" style=\"\">" + value + "</div>";
			htmlTableRow.Cells.Add(htmlTableCell);
			htmlTableRow.Cells.Add(htmlTableCell2);
			tableControllerStatus.Rows.Add(htmlTableRow);
		}
	}

	/// <summary>
	/// Fills the detection unit panel from the item's code, localised status and model, toggles the
	/// road row, and shows the clock as the last update.
	/// </summary>
	private void UpdateDetectionUnitStatusTab(OmniaLayerItem item)
	{
		DetectionUnitCode.Text = (string)item.Data["code"];
		DetectionUnitStatus.Text = LocalizeString((string)item.Data["status"]);
		DetectionUnitModel.Text = (string)item.Data["model"];
		Literal1.Text = GetGlobalResourceObject("PopupResources", "DetectionUnitCode").ToString();
		Literal2.Text = GetGlobalResourceObject("PopupResources", "Status").ToString();
		Literal7.Text = GetGlobalResourceObject("PopupResources", "DetectionUnitModel").ToString();
		_trDetectionRoad.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
		Literal58.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
		Literal57.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
		Literal13.Text = GetGlobalResourceObject("PopupResources", "LastUpdateController").ToString();
		if (string.IsNullOrEmpty(item.RoadName))
		{
			TrDetectionRoad.Visible = false;
		}
		else
		{
			TrDetectionRoad.Visible = true;
			DetectionRoadName.Text = item.RoadName;
		}
		DetectionUnitCoordinateX.Text = item.X.ToString("0.###############");
		DetectionUnitCoordinateY.Text = item.Y.ToString("0.###############");
		DetectionUnitLastUpdate.Text = GetDateTimeFormatted(DateTime.Now);
	}

	/// <summary>
	/// Shows the centroid code, title and flows, and derives a day name and a one-hour time slot
	/// from the last update date.
	/// </summary>
	private void UpdateCentroidStatusTab(OmniaLayerItem item)
	{
		centroidCode.Text = item.Data["objectid"].ToString();
		centroidDescription.Text = (string)item.Data["title"];
		Literal38.Text = GetGlobalResourceObject("TrafficScenarios", "Code").ToString();
		Literal41.Text = GetGlobalResourceObject("TrafficScenarios", "Description").ToString();
		Literal40.Text = GetGlobalResourceObject("TrafficScenarios", "IncomingFlow").ToString();
		Literal39.Text = GetGlobalResourceObject("TrafficScenarios", "OutgoingFlow").ToString();
		Literal69.Text = GetGlobalResourceObject("TrafficScenarios", "LastUpdate").ToString();
		Literal70.Text = GetGlobalResourceObject("TrafficScenarios", "TimeSlot").ToString();
		Literal71.Text = GetGlobalResourceObject("TrafficScenarios", "Day").ToString();
		string value = string.Empty;
		if (item.Data["in_flow"].ToString() != "-1")
		{
			// A flow of "-1" shows the localised "n.a." text. Any other value is parsed as a
			// double and truncated to int, so "12.7" shows 12.
			value = ((int)double.Parse((string)item.Data["in_flow"])).ToString();
		}
		else
		{
			value = HttpContext.GetGlobalResourceObject("TrafficScenarios", "n.a.").ToString();
		}
		string value2 = string.Empty;
		if (item.Data["out_flow"].ToString() != "-1")
		{
			value2 = ((int)double.Parse((string)item.Data["out_flow"])).ToString();
		}
		else
		{
			value2 = HttpContext.GetGlobalResourceObject("TrafficScenarios", "n.a.").ToString();
		}
		centroidInFlow.Text = value;
		centroidOutFlow.Text = value2;
		DateTime result;
		// If the date does not parse, result stays at DateTime.MinValue, but the raw text is still
		// displayed. The day name comes from the session culture's DayNames with its first letter
		// upper-cased.
		DateTime.TryParse(item.Data["lastupdatedate"].ToString(), out result);
		centroidLastUpdate.Text = item.Data["lastupdatedate"].ToString();
		string text = new CultureInfo(HttpContext.Current.Session["Culture"].ToString()).DateTimeFormat.DayNames[(int)result.DayOfWeek];
		centroidDay.Text = char.ToUpper(text[0]) + text.Substring(1);
		// The slot runs from the hour to the next hour: hour 14 gives "14:00 - 15:00", and hour 23
		// gives "23:00 - 24:00".
		centroidTimeSlot.Text = result.Hour + ":00 - " + (result.Hour + 1) + ":00";
	}

	/// <summary>
	/// Fills the event or event model panel. The severity is shown as a 16 px circle in the colour
	/// from GetClassSeverityByEventSeverityId, with the class code as its tooltip.
	/// </summary>
	private void UpdateGartatroEvtModelStatusTab(OmniaLayerItem item)
	{
		WS_Gartatro.WS_Gartatro wS_Gartatro = new WS_Gartatro.WS_Gartatro();
		mistieventmodelName.Text = (string)item.Data["title"];
		mistieventmodelCode.Text = (string)item.Data["code"];
		mistieventmodelDescription.Text = (string)item.Data["description"];
		mistieventmodelType.Text = (string)item.Data["etype"];
		mistieventmodelSubtype.Text = (string)item.Data["esubtype"];
		DataTable classSeverityByEventSeverityId = wS_Gartatro.GetClassSeverityByEventSeverityId(Convert.ToInt32(item.Data["severity"]));
		if (classSeverityByEventSeverityId != null && classSeverityByEventSeverityId.Rows.Count > 0)
		{
			int num = Convert.ToInt32(classSeverityByEventSeverityId.Rows[0]["code"]);
			string value = classSeverityByEventSeverityId.Rows[0]["color"].ToString();
			mistieventmodelSeverity.Text = "<div style='height:100%;margin:2px 0 0 0;'><div title='" + num + "' style='width:16px;height:16px;border-radius:8px;background-color:" + value + ";'>&nbsp;</div></div>";
		}
		// Valid-from and valid-to dates are formatted only when the Data value is neither DBNull
		// nor empty text.
		misticeventmodelvalfrom.Text = ((item.Data["validFrom"] != DBNull.Value && item.Data["validFrom"].ToString() != "") ? GetDateTimeFormatted(Convert.ToDateTime(item.Data["validFrom"])) : "");
		misticeventmodelvalto.Text = ((item.Data["validTo"] != DBNull.Value && item.Data["validTo"].ToString() != "") ? GetDateTimeFormatted(Convert.ToDateTime(item.Data["validTo"])) : "");
		Literal42.Text = GetGlobalResourceObject("TrafficScenarios", "Name").ToString();
		Literal66.Text = GetGlobalResourceObject("MenuResources", "CodeLabel").ToString();
		Literal43.Text = GetGlobalResourceObject("TrafficScenarios", "Description").ToString();
		Literal44.Text = GetGlobalResourceObject("TrafficScenarios", "Type").ToString();
		Literal45.Text = GetGlobalResourceObject("TrafficScenarios", "Subtype").ToString();
		Literal12.Text = GetGlobalResourceObject("EventReport", "ValidFrom").ToString();
		Literal18.Text = GetGlobalResourceObject("EventReport", "ValidTo").ToString();
		Literal46.Text = GetGlobalResourceObject("TrafficScenarios", "Severity").ToString();
		Literal3.Text = GetGlobalResourceObject("EventReport", "Source").ToString();
		Literal65.Text = GetGlobalResourceObject("MapInteraction", "RoadNameField").ToString();
		Literal60.Text = GetGlobalResourceObject("EquipmentView", "Latitude").ToString();
		Literal59.Text = GetGlobalResourceObject("EquipmentView", "Longitude").ToString();
		Literal72.Text = GetGlobalResourceObject("EventReport", "Reliability").ToString();
		string text = (string)item.Data["source"];
		string text2 = (string)item.Data["username"];
		// A non-empty username is appended in parentheses, and both branches of the test produce
		// the same text; source "Operator" with user "u1" gives "Operator (u1)".
		if (text2.Length > 0)
		{
			string text3 = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Operator").ToString();
			text = ((!(text == text3)) ? (text + " (" + text2 + ")") : (text3 + " (" + text2 + ")"));
		}
		misticeventmodelSource.Text = text;
		string text4 = string.Empty;
		// Assignee text is set only when it is not blank, while its row is always made visible.
		if (!string.IsNullOrWhiteSpace(item.Data["assignee"].ToString()))
		{
			text4 = item.Data["assignee"].ToString();
			misticeventmodelAssignee.Text = text4;
		}
		meAssignee.Visible = true;
		if (string.IsNullOrEmpty(item.Data["RoadName"].ToString()))
		{
			meRoadname.Visible = false;
		}
		else
		{
			meRoadname.Visible = true;
			misticeventmodelRoadName.Text = item.Data["RoadName"].ToString();
		}
		// Reliability is shown only when the item's Data carries that key.
		if (item.Data.ContainsKey("reliability"))
		{
			misticeventmodelReliability.Text = item.Data["reliability"].ToString();
		}
		misticeventmodelCoordinateX.Text = item.X.ToString("0.###############");
		misticeventmodelCoordinateY.Text = item.Y.ToString("0.###############");
	}

	/// <summary>
	/// Reads the first row by column position: 0 is the name, 1 the length as a double, 2 the speed
	/// and 3 the travel time. Length is rounded to two decimals, so 42.456 shows 42.46.
	/// </summary>
	private void UpdatePathStatusTab(DataTable tbl)
	{
		if (tbl != null && tbl.Rows.Count > 0)
		{
			if (tbl.Rows[0][0] != DBNull.Value)
			{
				path_Name.Text = (string)tbl.Rows[0][0];
			}
			if (tbl.Rows[0][1] != DBNull.Value)
			{
				path_Len.Text = Math.Round((double)tbl.Rows[0][1], 2).ToString();
			}
			if (tbl.Rows[0][2] != DBNull.Value)
			{
				string s = tbl.Rows[0][2].ToString();
				float result = -1f;
				// float.TryParse sets 0 on failure, so only a speed of exactly -1 gives an empty
				// cell; unparsable text shows 0.
				float.TryParse(s, out result);
				path_Speed.Text = ((result == -1f) ? "" : Math.Round(result, 2).ToString());
			}
			if (tbl.Rows[0][3] != DBNull.Value)
			{
				// A travel time of "-1" shows as empty, and any other value is shown as it is.
				path_TT.Text = ((tbl.Rows[0][3].ToString() == "-1") ? "" : tbl.Rows[0][3].ToString());
			}
		}
		Literal47.Text = GetGlobalResourceObject("MapSearch", "Name").ToString();
		Literal48.Text = GetGlobalResourceObject("MapSearch", "Length").ToString();
		Literal51.Text = GetGlobalResourceObject("MapSearch", "Speed").ToString();
		Literal50.Text = GetGlobalResourceObject("MapSearch", "Travel Time").ToString();
	}

	/// <summary>
	/// Renders only the first attributes object as a property table, one row per JSON property.
	/// Names and values are HTML-encoded, and a null list or an empty one leaves the literal
	/// unchanged.
	/// </summary>
	private void UpdateExternalAssetStatusTab(List<JObject> asset)
	{
		if (asset == null || asset.Count <= 0)
		{
			return;
		}
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(string.Format("\r\n\t\t\t\t<table class='propertytable' cellpadding='0' cellspacing='0' border='0' width='100%'>\r\n\t\t\t"));
		foreach (JToken item in (IEnumerable<JToken>)asset.FirstOrDefault())
		{
			JProperty val = (JProperty)item;
			string name = HttpUtility.HtmlEncode(val.Name);
			string value = HttpUtility.HtmlEncode(val.Value?.ToString());
			string value2 = string.Format("\r\n\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t<td style='width:106px'>\r\n\t\t\t\t\t\t\t<div class='labelcell oneline' style=''>\r\n\t\t\t\t\t\t\t\t{0}\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t<td class='oneline' style='width:290px;'>\r\n\t\t\t\t\t\t\t<div class='contentcell'>\r\n\t\t\t\t\t\t\t\t{1}\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t", name, (object)value);
			stringBuilder.Append(value2);
		}
		stringBuilder.Append(string.Format("\r\n\t\t\t\t</table>\r\n\t\t\t"));
		litExternalAsset.Text = stringBuilder.ToString();
	}

	/// <summary>
	/// Renders every row: the label is the ServiceRequests resource named by the Key column, and
	/// the value is the Info column, inserted as it is. It writes the same literal as the external
	/// asset view.
	/// </summary>
	private void RenderDataFromEams(DataTable dtEams)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(string.Format("\r\n\t\t\t<table class='propertytable' cellpadding='0' cellspacing='0' border='0' width='100%'>\r\n\t\t"));
		foreach (DataRow item in (InternalDataCollectionBase)dtEams.Rows)
		{
			string text = item["Info"]?.ToString();
			object globalResourceObject = HttpContext.GetGlobalResourceObject("ServiceRequests", Convert.ToString(item["Key"]));
			string value = string.Format("\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style='width:106px'>\r\n\t\t\t\t\t\t<div class='labelcell oneline' style=''>\r\n\t\t\t\t\t\t\t{0}\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td class='oneline' style='width:290px;'>\r\n\t\t\t\t\t\t<div class='contentcell'>\r\n\t\t\t\t\t\t\t{1}\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t", globalResourceObject, text);
			stringBuilder.Append(value);
		}
		stringBuilder.Append(string.Format("\r\n\t\t\t</table>\r\n\t\t"));
		litExternalAsset.Text = stringBuilder.ToString();
	}

	/// <summary>
	/// Builds an empty two-cell row that uses the same label and content classes as the measure and
	/// parameter rows, chosen by the RTL flag passed in.
	/// </summary>
	public static HtmlTableRow GetHtmlspacer(bool isRTLSupported)
	{
		HtmlTableRow htmlTableRow = new HtmlTableRow();
		HtmlTableCell htmlTableCell = new HtmlTableCell();
		htmlTableCell.InnerHtml = "<div class=\"" + (isRTLSupported ? "labelcell-rtl" : "labelcell") + " oneline\" style=\"\"></div>";
		HtmlTableCell htmlTableCell2 = new HtmlTableCell();
		htmlTableCell2.Attributes.Add("class", "oneline");
		htmlTableCell2.Attributes.Add("style", "");
		htmlTableCell2.InnerHtml = "<div class=\"" + (isRTLSupported ? "contentcell-rtl" : "contentcell") + " oneline\" style=\"w\"></div>";
		htmlTableRow.Cells.Add(htmlTableCell);
		htmlTableRow.Cells.Add(htmlTableCell2);
		return htmlTableRow;
	}

	/// <summary>
	/// Performs a GET with no proxy and the process's default credentials, and returns the whole
	/// body read through a StreamReader with its default encoding. Errors from GetResponse
	/// propagate to the caller.
	/// </summary>
	public static string GetTextResource(string URL)
	{
		WebRequest webRequest = WebRequest.Create(URL);
		webRequest.Proxy = null;
		webRequest.Credentials = CredentialCache.DefaultCredentials;
		HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
		Stream responseStream = httpWebResponse.GetResponseStream();
		StreamReader streamReader = new StreamReader(responseStream);
		string result = streamReader.ReadToEnd();
		streamReader.Close();
		responseStream.Close();
		httpWebResponse.Close();
		return result;
	}

	/// <summary>
	/// Loads a layer through MapHelper with the fixed "1|1|1|1" options, -1, the page's time
	/// window, the object id and the caller tag. Only calls that pass three arguments reach this
	/// overload.
	/// </summary>
	private OmniaLayer GetLayer(string layerid, string objectid, string sCaller = "")
	{
		return MapHelper.GetLayer(Context, layerid, "1|1|1|1", objectid, -1, sd, ed, sCaller);
	}

	/// <summary>
	/// Two-argument calls bind here under C# overload resolution, even when their second argument
	/// is an object id. That argument lands in sCaller and is not forwarded, so the layer is loaded
	/// with an empty object id.
	/// </summary>
	private OmniaLayer GetLayer(string layerid, string sCaller = "")
	{
		return MapHelper.GetLayer(Context, layerid, "1|1|1|1", "", -1, sd, ed);
	}

	/// <summary>
	/// Inserts the alarm tag's fifth and sixth dash-separated fields into the default text. Tag
	/// "a-b-c-d-7-9" with "Lane %d blocked" gives "Lane 7 blocked", and with "Fault" it gives
	/// "Fault (7,9)". A five-field tag "a-b-c-d-7" sets the first field before the sixth index
	/// throws, so "Fault" becomes "Fault (7)".
	/// </summary>
	protected string LocalizeAlarm(string alarmTag, string defaultValue)
	{
		string text = defaultValue;
		string[] array = alarmTag.Split('-');
		string text2 = "";
		string text3 = "";
		try
		{
			text2 = array[4];
			text3 = array[5];
		}
		catch (Exception)
		{
		}
		// The first "%d" becomes {0} and the next one becomes {1}, because the second call sees
		// the text after the first replacement.
		text = ReplaceFirstOccurence(text, "%d", "{0}", StringComparison.InvariantCultureIgnoreCase);
		text = ReplaceFirstOccurence(text, "%d", "{1}", StringComparison.InvariantCultureIgnoreCase);
		if (!text.Contains("{0}") && !text.Contains("{1}"))
		{
			if (text2 != "")
			{
				text = text + " (" + text2;
				if (text3 != "")
				{
					text = text + "," + text3;
				}
				text += ")";
			}
		}
		else
		{
			text = text.Replace("{0}", text2);
			text = text.Replace("{1}", text3);
		}
		return text;
	}

	/// <summary>
	/// Translates a status string through the DeviceStatusViewer.ascx local resources for the
	/// session culture. An empty input, any lookup failure or an empty translation returns the
	/// original text, so "Down" with no resource stays "Down".
	/// </summary>
	protected static string LocalizeString(string originalString)
	{
		string text = originalString;
		if (originalString.Length <= 0)
		{
			return originalString;
		}
		try
		{
			text = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
		}
		catch
		{
			text = "";
		}
		if (text.Length <= 0)
		{
			return originalString;
		}
		return text;
	}

	/// <summary>
	/// Replaces only the first match found with the given comparison. ("x%dy","%d","{0}") gives
	/// "x{0}y", "%dx" gives "{0}x", and "x%d" gives "x{0}". Empty input, no match or a null
	/// replacement returns s unchanged.
	/// </summary>
	public static string ReplaceFirstOccurence(string s, string textToReplace, string replacementText, StringComparison comparisonType)
	{
		if (!string.IsNullOrEmpty(s) && !string.IsNullOrEmpty(textToReplace) && replacementText != null)
		{
			int num = s.IndexOf(textToReplace, comparisonType);
			if (num == 0)
			{
				return replacementText + s.Substring(textToReplace.Length);
			}
			if (num > 0)
			{
				return s.Substring(0, num) + replacementText + ((num + textToReplace.Length == s.Length) ? "" : s.Substring(num + textToReplace.Length));
			}
		}
		return s;
	}

	/// <summary>
	/// A null or empty list shows the "NoEngagedVehicles" text. Otherwise each vehicle gets a row
	/// with a search icon whose onclick calls parent.locate25AndZoom with the vehicle id, followed
	/// by its description.
	/// </summary>
	private void AddEngagedVehiclesToPanel(HtmlGenericControl panel, List<VehicleItem> list)
	{
		if (list == null || list.Count == 0)
		{
			panel.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			panel.InnerHtml = (string)GetGlobalResourceObject("PopupResources", "NoEngagedVehicles");
			return;
		}
		Table table = new Table();
		table.Attributes["style"] = "width:100%";
		foreach (VehicleItem item in list)
		{
			TableRow tableRow = new TableRow();
			TableCell tableCell = new TableCell();
			tableCell.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			tableCell.Width = new Unit("20px");
			System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
			image.ImageUrl = "~/Img/search-trigger.gif";
			image.Attributes.Add("onclick", "parent.locate" + 25.ToString() + "AndZoom(" + item.id.ToString() + ")");
			tableCell.Controls.Add(image);
			tableRow.Controls.Add(tableCell);
			TableCell tableCell2 = new TableCell();
			tableCell2.Attributes["class"] = "contentcell" + (isRTLSupported ? "-rtl" : "");
			tableCell2.Text = "<div>" + item.desc.Replace("'", "'") + "</div>";
			tableRow.Controls.Add(tableCell2);
			table.Controls.Add(tableRow);
		}
		panel.Controls.Add(table);
	}

	/// <summary>
	/// Compares the bounding box ratio with the image ratio and replaces only one side with its
	/// bound, leaving the other side unscaled. 652x198 returns {326,198}, and 100x200 returns
	/// {100,198}.
	/// </summary>
	private int[] ResizeImage(int maxWidth, int width, int maxHeight, int height)
	{
		double num = (double)maxWidth / maxHeight;
		double num2 = (double)width / height;
		if (num > num2)
		{
			height = maxHeight;
		}
		else
		{
			width = maxWidth;
		}
		return new int[2]
		{
			width,
			height
		};
	}

	/// <summary>
	/// The date part uses the current UI culture's short date pattern. The time is always 24-hour
	/// HH, mm and ss joined by that culture's time separator, so an afternoon hour shows as 15
	/// rather than 3 PM.
	/// </summary>
	private string GetDateTimeFormatted(DateTime value)
	{
		return value.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentUICulture) + " " + value.ToString("HH") + CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator + value.ToString("mm") + CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator + value.ToString("ss");
	}

	/// <summary>
	/// Returns the session's object-to-application list. Each Hashtable entry carries ObjectTypeID,
	/// ObjectID and ApplicationKey, which the control branches match on.
	/// </summary>
	private ArrayList GetExternalAppForObject(HttpSessionState session)
	{
		return ExternalApplicationsObject.ReadFromSession(session).Data;
	}

	/// <summary>
	/// Returns the session's application table keyed by ApplicationKey. The control branches read
	/// each value's Description.
	/// </summary>
	private Hashtable GetExternalApplications(HttpSessionState session)
	{
		return ExternalApplication.ReadFromSession(session).Data;
	}
}

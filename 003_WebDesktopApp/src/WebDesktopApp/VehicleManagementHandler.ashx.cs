/*
 * Serves an HTTP endpoint for one vehicle, chosen by the "id" query value, and answers in JSON.
 * For action "getdata" it reads the vehicle, its type and its parameters from the configuration
 * web service. It returns an ExtJS layout with a north info panel and a center tab panel holding
 * base, parameter and permission tabs. For action "savedata", only when the session user may edit
 * VEHICLE_MANAGEMENT, it grants or revokes the vehicle's emergency authorization through the
 * status service and logs the action. Every request ends by flushing and ending the response.
 */
using System;
using System.Web;
using System.Dynamic;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using WebDesktopApp.WS_Configuration;
using PortableTrafficControllerTypes;

namespace WebDesktopApp
{
	public class VehicleManagementHandler : OmniaBaseHandler, IHttpHandler
	{
		/// <summary>
		/// Returning false makes ASP.NET create a fresh handler instance for each request.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		private void AllowBrowserCaching(System.Web.HttpContext context)
		{
			// Marks the response no-cache, so the browser fetches the layout and save results
			// again on each request.
			context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
		}

		public override void ProcessRequest(System.Web.HttpContext context)
		{
			base.ProcessRequest(context);

			AllowBrowserCaching(context);

			// -2 is a sentinel: if "id" is missing or not an integer, the parse throws, the value
			// stays -2 and no action runs, so only an empty response is flushed and ended.
			int vehId = -2;
			try
			{
				vehId = int.Parse(context.Request["id"]);
			}
			catch
			{ }
			if (-2 != vehId)
			{
				context.Response.ContentType = "application/json";

				if (context.Request["action"] == "getdata")
				{
					DataResult res = GetData(vehId, context);
					context.Response.Write(JsonConvert.SerializeObject(res));
				}
				else if (context.Request["action"] == "savedata")
				{
					// The edit right is checked again on the server, so a client that shows the
					// save button anyway still gets {result:false}.
					if (!OmniaUserRights.GetRightsFromSession(context.Session).UserCanEdit("VEHICLE_MANAGEMENT"))
					{
						context.Response.Write(JsonConvert.SerializeObject(new { result = false }));
					}
					else
					{
						// The "auth" value is the JSON object the client save handler posts, with
						// an authorized flag and an optional expiration date.
						var auth = (JAuth)JsonConvert.DeserializeObject(context.Request["auth"], typeof(JAuth));
						context.Response.Write(SaveData(vehId, auth));
					}
				}
			}

			// End stops further ASP.NET processing of this request once the JSON has been written.
			context.Response.Flush();
			context.Response.End();
		}

		/// <summary>
		/// Property names are lowercase so that serialization yields the ExtJS tab config keys
		/// directly.
		/// </summary>
		private class ExtJS5Tab
		{
			public string iconCls { get; set; }
			public string title { get; set; }
			public int labelWidth { get; set; }
			public string bodyStyle { get; set; }
			public JArray items { get; set; }
			public bool scrollable { get; set; }
		}

		private class ExtJS5RegionCenter
		{
			public string xtype = "tabpanel";
			public string region = "center";
			public List<ExtJS5Tab> items { get; set; }
			public JToken dockedItems { get; set; }
		}

		/// <summary>
		/// Wraps the array of region configs; GetData fills it with the info panel first and the
		/// center region second.
		/// </summary>
		private class DataResult
		{
			public JArray data { get; set; }
		}

		/// <summary>
		/// Builds the whole client layout. The title comes from the device row, the toolbar only
		/// for editors, the tabs from GetTabBaseAndPerm, and the parameter fields from
		/// GetParameters, split by parameter group.
		/// </summary>
		private DataResult GetData(int vehId, System.Web.HttpContext context)
		{
			DataResult res = new DataResult();

			bool userCanEdit = false;
			if (OmniaUserRights.GetRightsFromSession(context.Session).UserCanEdit("VEHICLE_MANAGEMENT"))
			{
				userCanEdit = true;
			}

			var wsWsConfig = new WS_Configuration.WS_Configuration();
			DataTable dt = wsWsConfig.GetDevice(vehId, "Vehicle", null);
			string title = "";
			if (null != dt && dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				string code = "";
				if (dr["ExternalCode"] != DBNull.Value)
				{
					code = dr["ExternalCode"].ToString();
				}
				// Example: with ExternalCode "V12" and Description "Patrol" the title is the
				// VehicleTitle resource followed by " V12 - Patrol"; a null Description drops the
				// " - " part, and a missing row leaves the title empty.
				title = System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "VehicleTitle").ToString() + " " +
					code + ((dr["Description"] != DBNull.Value) ? (" - " + dr["Description"].ToString()) : "");
			}

			JObject objInfoPanel = new JObject();
			objInfoPanel.Add("region", "north");
			objInfoPanel.Add("margins", "5 5 5 5");
			objInfoPanel.Add("height", 50);
			objInfoPanel.Add("bodyStyle", "padding:10px;background-color:#f0f0f0;");
			objInfoPanel.Add("layout", "form");
			// JRaw is written verbatim, so the title is HTML-encoded for the tbtext html and then
			// JavaScript-string-encoded because it sits inside a single-quoted JS literal.
			objInfoPanel.Add("items", new JRaw("[{xtype: 'tbtext', html: '" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(title)) + "'}]"));

			var centerRegion = new JObject();
			centerRegion.Add("xtype", "tabpanel");
			centerRegion.Add("region", "center");
			centerRegion.Add("activeTab", 0);
			if (userCanEdit)
			{
				var bd = new JArray();
				// Raw JavaScript for the save button, relying on client-side myPanel and
				// fnSaveData. A checked cbPermId requires an eDateId value later than now,
				// otherwise it marks the field invalid and stops. An unchecked box posts
				// authorized false with a null date.
				bd.Add(new JRaw(
				@"{
					xtype: 'toolbar',
					dock: 'bottom',
					items: [
						'->',
						{
							xtype: 'button',
							text: '" + System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "ButtonSave")?.ToString() + @"',
							iconCls: 'save-icon',
							handler: function (e) {
								var cb = myPanel.down('[itemId=cbPermId]');
								if(cb){
									var oid = cb.oid;
									if(cb.getValue())
									{
										var dt = myPanel.down('[itemId=eDateId]');
										if(dt){
											var unt = dt.getValue();
											if (unt)
											{
												if (unt <= new Date()) {
													dt.markInvalid('" + System.Web.HttpContext.GetGlobalResourceObject("EmergencyOverview", "WarningDateTimeInFuture")?.ToString() + @"');
													return;
												}
											}
											else {
												dt.markInvalid('" + System.Web.HttpContext.GetGlobalResourceObject("EmergencyOverview", "WarningDateTimeInFuture")?.ToString() + @"');
												return;
											}
											dt.clearInvalid();
											fnSaveData(oid, {authorized: true, eDate: unt});
										}
									}
									else
									{
										fnSaveData(oid, {authorized: false, eDate: null});
									}
								}
							}
						}
					]
				}"));
				centerRegion.Add("dockedItems", bd);
			}

			// Parameters are fetched once and then filtered by their "gid" group into the base tab
			// and the parameters tab.
			JArray paramDatas = GetParameters(vehId);

			List<ExtJS5Tab> tabs = GetTabBaseAndPerm(vehId, userCanEdit);
			// GetTabBaseAndPerm returns the base tab at index 0 and the permissions tab at index
			// 1.
			var tabBase = tabs[0];
			var tabPerm = tabs[1];
			var tabsCenter = new List<ExtJS5Tab>();

			var systemParamGroupD = paramDatas.Where(d => (d.Value<int>("gid") == (int)enVehicleParameterGroup.System));
			if (null != systemParamGroupD && systemParamGroupD.Count() > 0)
			{
				JObject spacer = new JObject();
				spacer.Add("xtype", "tbspacer");
				spacer.Add("height", 15);
				tabBase.items.Add(spacer);

				// Adding the filtered sequence to a JArray appends each matching parameter object,
				// after a 15-pixel spacer below the base fields.
				tabBase.items.Add(systemParamGroupD);
			}

			tabsCenter.Add(tabBase);

			// Performance and activity parameters get their own scrollable tab only when at least
			// one exists, so the tab order is base, parameters if any, then permissions.
			var perfAndActParamGroupD = paramDatas.Where(d => (d.Value<int>("gid") == (int)enVehicleParameterGroup.PerformanceAndActivity));
			if (null != perfAndActParamGroupD && perfAndActParamGroupD.Count() > 0)
			{
				ExtJS5Tab tabParam = new ExtJS5Tab();
				tabParam.iconCls = "icon-policevehicle";
				tabParam.title = System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Parameters").ToString();
				tabParam.labelWidth = 200;
				tabParam.bodyStyle = "padding:5px 5px 0; background-color:#f0f0f0;";
				tabParam.scrollable = true;
				tabParam.items = new JArray();
				tabParam.items.Add(perfAndActParamGroupD);

				tabsCenter.Add(tabParam);
			}

			tabsCenter.Add(tabPerm);

			// FromObject serializes the ExtJS5Tab list into the tab panel items, keeping each
			// tab's JArray of fields as it is.
			centerRegion.Add("items", (JArray)JToken.FromObject(tabsCenter));


			res.data = new JArray();
			res.data.Add(objInfoPanel);
			res.data.Add(centerRegion);

			return res;
		}

		/// <summary>
		/// Reads the device again with the extra AuthorizationEnd column and builds the base tab
		/// with read-only type, code and description fields, plus the permissions tab.
		/// </summary>
		private List<ExtJS5Tab> GetTabBaseAndPerm(int vehId, bool userCanEdit)
		{
			var wsWsConfig = new WS_Configuration.WS_Configuration();

			var tabs = new List<ExtJS5Tab>();

			ExtJS5Tab tabBase = new ExtJS5Tab();

			DataTable dt = wsWsConfig.GetDevice(vehId, "Vehicle", ",AuthorizationEnd");
			string code = "";
			string description = "";
			bool isAutorized = false;
			DateTime? authorizationEnd = null;
			if (null != dt && dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				if (dr["ExternalCode"] != DBNull.Value)
				{
					code = dr["ExternalCode"].ToString();
				}
				if (dr["Description"] != DBNull.Value)
				{
					description = dr["Description"].ToString();
				}
				if (dr["AuthorizationEnd"] != DBNull.Value)
				{
					authorizationEnd = (DateTime)dr["AuthorizationEnd"];
					// Authorization counts as active only if its end is strictly after the
					// server's current time; an end one minute ago gives false, though that date
					// is still passed on.
					if (authorizationEnd > DateTime.Now)
					{
						isAutorized = true;
					}
				}
			}

			tabBase.iconCls = "icon-policevehicle";
			tabBase.title = System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Base").ToString();
			tabBase.labelWidth = 200;
			tabBase.bodyStyle = "padding:5px 5px 0; background-color:#f0f0f0;";

			JArray items = new JArray();
			var vehicleType = GetVehicleTypeField(vehId);
			items.Add(vehicleType);
			JObject objCode = new JObject();
			objCode.Add("xtype", "textfield");
			objCode.Add("fieldLabel", System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Code").ToString());
			objCode.Add("width", 300);
			objCode.Add("allowBlank", false);
			objCode.Add("value", code);
			objCode.Add("readOnly", true);
			objCode.Add("fieldStyle", "opacity:0.3");
			items.Add(objCode);
			JObject objDesc = new JObject();
			objDesc.Add("xtype", "textfield");
			objDesc.Add("fieldLabel", System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Description").ToString());
			objDesc.Add("width", 300);
			objDesc.Add("allowBlank", true);
			objDesc.Add("value", description);
			objDesc.Add("readOnly", true);
			objDesc.Add("fieldStyle", "opacity:0.3");
			items.Add(objDesc);

			tabBase.items = items;

			ExtJS5Tab tabPerm = CreateTabPermissions(vehId, isAutorized, authorizationEnd, userCanEdit);

			tabs.Add(tabBase);
			tabs.Add(tabPerm);
			return tabs;
		}

		/// <summary>
		/// Builds a read-only text field whose value is the type name the configuration service
		/// returns for the vehicle.
		/// </summary>
		private JObject GetVehicleTypeField(int vehId)
		{
			WS_Configuration.WS_Configuration wsWsConfig = new WS_Configuration.WS_Configuration();
			JObject vehTypeField = new JObject()
			{
				{ "xtype", "textfield" },
				{ "fieldLabel", System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Type").ToString() },
				{ "width", 300 },
				{ "readOnly", true },
				{ "fieldStyle", "opacity:0.3" },
			};
			string type = wsWsConfig.GetDeviceType(vehId, "Vehicle");
			vehTypeField.Add("value", type);

			return vehTypeField;
		}

		/// <summary>
		/// Turns each Visible parameter row into an ExtJS field config carrying paramvalueid,
		/// paramid, gid, paramtype and usereditable for the client. Any exception in a row discards
		/// only that row.
		/// </summary>
		private JArray GetParameters(int vehId)
		{
			WS_Configuration.WS_Configuration wsWsConfig = new WS_Configuration.WS_Configuration();
			DataTable dtParams = wsWsConfig.GetDeviceParameters(vehId, "Vehicle");
			JArray dataParams = new JArray();

			if (null != dtParams)
			{
				for (int i = 0; i < dtParams.Rows.Count; i++)
				{
					DataRow paramR = dtParams.Rows[i];
					JObject dataParam = null;
					try
					{
						bool visible = false;
						if (paramR["Visible"] != DBNull.Value)
						{
							visible = bool.Parse(paramR["Visible"].ToString());
						}
						if (visible)
						{
							dataParam = new JObject();

							int paramId = -1;
							// A row with a null group id falls back to the System group and so
							// lands in the base tab.
							int gid = (int)enVehicleParameterGroup.System;
							int paramValId = -1;
							string xtype = "textfield";
							string dataIndex = string.Empty;
							int width = 300;
							string paramName = string.Empty;
							bool canEdit = false;

							int paramType = 0;

							bool isSystem = false;
							if (paramR["VehicleParameterID"] != DBNull.Value)
							{
								paramId = int.Parse(paramR["VehicleParameterID"].ToString());
							}
							if (paramR["vehicleParameterGroupId"] != DBNull.Value)
							{
								gid = (int)paramR["vehicleParameterGroupId"];
							}
							if (paramR["ParameterValueID"] != DBNull.Value)
							{
								paramValId = int.Parse(paramR["ParameterValueID"].ToString());
							}
							if (paramR["ParameterTypeID"] != DBNull.Value)
							{
								paramType = int.Parse(paramR["ParameterTypeID"].ToString());
							}
							if (paramR["ParameterLabel"] != DBNull.Value)
							{
								dataIndex = paramR["ParameterLabel"].ToString();
							}
							if (paramR["ParameterValue"] != DBNull.Value)
							{
								paramName = paramR["ParameterValue"].ToString();
							}

							// An unparseable UserEditable or System value is swallowed and leaves
							// the flag false.
							if (paramR["UserEditable"] != DBNull.Value)
							{
								try
								{
									canEdit = bool.Parse(paramR["UserEditable"].ToString());
								}
								catch
								{ }
							}

							if (paramR["System"] != DBNull.Value)
							{
								try
								{
									isSystem = bool.Parse(paramR["System"].ToString());
								}
								catch
								{ }
							}

							// Labels of system parameters are treated as keys into the
							// VehicleManagement resources; if the lookup fails, the raw label is
							// kept.
							if (isSystem && !string.IsNullOrEmpty(dataIndex))
							{
								try
								{
									dataIndex = System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", dataIndex).ToString();
								}
								catch
								{

								}
							}

							// String parameters are shown as read-only, dimmed text fields of
							// width 300.
							if ((int)enParameterType.String == paramType)
							{
								dataParam.Add("xtype", xtype);
								dataParam.Add("paramvalueid", paramValId);
								dataParam.Add("paramid", paramId);
								dataParam.Add("gid", gid);
								dataParam.Add("paramtype", paramType);
								dataParam.Add("fieldLabel", dataIndex);
								dataParam.Add("value", paramName);
								dataParam.Add("readOnly", true);
								dataParam.Add("fieldStyle", "opacity:0.3");
								dataParam.Add("usereditable", canEdit);
								dataParam.Add("width", width);
							}
							else if ((int)enParameterType.Date == paramType)
							{
							}
							else if ((int)enParameterType.Image == paramType)
							{
								// Image values are split on '|': "Front|/img/a.png" gives title
								// "Front" and source "/img/a.png". A value without '|' makes sa[1]
								// throw, and the row is dropped by the outer catch.
								string[] sa = paramName.Split('|');
								dataParam.Add("xtype", "imagefield");
								dataParam.Add("paramvalueid", paramValId);
								dataParam.Add("paramid", paramId);
								dataParam.Add("gid", gid);
								dataParam.Add("paramtype", paramType);
								dataParam.Add("fLabel", dataIndex);
								dataParam.Add("source", sa[1]);
								dataParam.Add("title", sa[0]);
								dataParam.Add("usereditable", canEdit);
							}
						}
					}
					catch
					{
						dataParam = null;
					}

					if (null != dataParam)
					{
						dataParams.Add(dataParam);
					}
				}
			}

			return dataParams;
		}

		/// <summary>
		/// Builds the emergency fieldset. The checkbox carries the vehicle id as oid for the save
		/// handler, and is read-only and dimmed for users who may not edit. Checking it on the
		/// client adds an eDateId date-time field and unchecking removes it.
		/// </summary>
		private ExtJS5Tab CreateTabPermissions(int vehId, bool isAuth, DateTime? authEnd, bool userCanEdit)
		{
			ExtJS5Tab tabPerm = new ExtJS5Tab()
			{
				iconCls = "icon-privileges",
				title = System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Permissions").ToString(),
				labelWidth = 200,
				bodyStyle = "padding:5px 5px 0; background-color:#f0f0f0;"
			};

			JArray items = new JArray();

			JObject objEmergAuth = new JObject();
			objEmergAuth.Add("xtype", "fieldset");
			objEmergAuth.Add("title", System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "Emergency").ToString());
			objEmergAuth.Add("collapsible", false);

			JArray subItems = new JArray();
			JObject objPermAuth = new JObject();
			objPermAuth.Add("xtype", "checkbox");
			objPermAuth.Add("fieldLabel", System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "AuthorizationGranted").ToString());
			objPermAuth.Add("itemId", "cbPermId");
			objPermAuth.Add("inputValue", "1");
			objPermAuth.Add("oid", vehId);
			objPermAuth.Add("readOnly", !userCanEdit);
			if (!userCanEdit)
			{
				objPermAuth.Add("fieldStyle", "opacity:0.3");
			}
			objPermAuth.Add("checked", isAuth);
			objPermAuth.Add("listeners", new JRaw(
			@"{
				change: function( cb, newValue, oldValue, eOpts )
				{
					if(newValue)
					{
						var nowD = new Date();
						var nc = {
							xtype: 'datetime',
							fieldLabel: '" + System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "ExpirationDate").ToString() + @"',
							itemId: 'eDateId',
							timeFormat: 'H:i',
							dateFormat: dateFormat,
							maxWidth: 330,
							dateCfg: {
								maxWidth: 100,
								allowBlank: false,
								minValue: nowD
							},
							timeCfg: {
								maxWidth: 100,
								allowBlank: false
							},
							value: new Date(nowD.getTime() + (1000 * EmergencyAuthorizationExpirationPeriod))
						};
						cb.ownerCt.add(nc);
					}
					else {
						cb.ownerCt.remove('eDateId');
					}
				}
			}"));
			subItems.Add(objPermAuth);

			// When already authorized, the server emits the eDateId field itself, so the save
			// handler finds it without the checkbox being toggled.
			if (isAuth)
			{
				JObject objEDate = new JObject();
				objEDate.Add("xtype", "datetime");
				objEDate.Add("fieldLabel", System.Web.HttpContext.GetGlobalResourceObject("VehicleManagement", "ExpirationDate").ToString());
				objEDate.Add("itemId", "eDateId");
				objEDate.Add("readOnly", !userCanEdit);
				if (!userCanEdit)
				{
					objEDate.Add("fieldStyle", "opacity:0.3");
				}
				if (null != authEnd)
				{
					// The end time is sent as UTC with a trailing Z, so the browser parses it as
					// an absolute instant whatever its time zone.
					objEDate.Add("value", new JRaw($"new Date('{authEnd.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ")}')"));
				}
				objEDate.Add("timeFormat", "H:i");
				// JRaw makes dateFormat a reference to a client-side variable rather than a string
				// literal.
				objEDate.Add("dateFormat", new JRaw("dateFormat"));
				objEDate.Add("maxWidth", 330);
				var objEDateDateCfg = new JObject();
				objEDateDateCfg.Add("maxWidth", 100);
				objEDateDateCfg.Add("allowBlank", false);
				// The minimum date is evaluated in the browser when the config is run, not on the
				// server.
				objEDateDateCfg.Add("minValue", new JRaw("new Date()"));
				objEDate.Add("dateCfg", objEDateDateCfg);
				var objEDateTimeCfg = new JObject();
				objEDateTimeCfg.Add("maxWidth", 100);
				objEDateTimeCfg.Add("allowBlank", false);
				objEDate.Add("timeCfg", objEDateTimeCfg);
				subItems.Add(objEDate);
			}

			objEmergAuth.Add("items", subItems);

			items.Add(objEmergAuth);

			tabPerm.items = items;

			return tabPerm;
		}

		/// <summary>
		/// Target of the "auth" JSON posted by the client save handler; eDate is null when
		/// authorized is false.
		/// </summary>
		private class JAuth
		{
			public bool authorized { get; set; }
			public DateTime? eDate { get; set; }
		}

		/// <summary>
		/// Returns {"result":true} only when the status service reports success, and writes a
		/// user-action log entry in that case; otherwise it returns {"result":false}.
		/// </summary>
		private string SaveData(int vehId, JAuth data)
		{
			dynamic res = new ExpandoObject();
			res.result = false;

			WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
			if (data.authorized)
			{
				// The posted date is converted to server local time before it goes to the status
				// service, and the same local value is logged.
				if (wsStatus.AuthorizeVehicleEmergency(vehId, data.eDate.Value.ToLocalTime()))
				{
					Dictionary<string, object> details = new Dictionary<string, object>();
					details.Add("Emergency Call", "Authorized");
					details.Add("Expiration Time", data.eDate.Value.ToLocalTime());
					OMNIAPage.LogUserAction("Operation", "EMERGENCY_AUTH", "Run",
						"Vehicle", vehId, details);
					res.result = true;
				}
			}
			else if (wsStatus.DeauthorizeVehicleEmergency(vehId))
			{
				Dictionary<string, object> details = new Dictionary<string, object>();
				details.Add("Emergency Call", "Not Authorized");
				OMNIAPage.LogUserAction("Operation", "EMERGENCY_AUTH", "Run",
					"Vehicle", vehId, details);
				res.result = true;
			}
			return JsonConvert.SerializeObject(res);
		}
	}
}

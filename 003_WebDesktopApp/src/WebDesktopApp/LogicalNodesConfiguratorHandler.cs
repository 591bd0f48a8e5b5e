/*
 * Answers HTTP requests for the logical-node configurator: the "request" parameter picks one
 * branch, which reads its parameters, calls the configuration, Gartatro or search web service and
 * writes the result as text. Read branches turn DataTables into typed objects or [id, name] pairs
 * and serialize them with Json.NET, while save and delete branches write the service's return
 * value through ToString. BuildLogicalNodesTree joins logical node sensor rows with the detection
 * unit list into a two-level tree under a labelled root. Any exception becomes a 500 response with
 * no body.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;

using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_Search;

namespace WebDesktopApp
{
    public class LogicalNodesConfiguratorHandler : OmniaBaseHandler
{
        public override void ProcessRequest(HttpContext context)
        {
			try
			{
				WS_Configuration.WS_Configuration wsConfiguration = new WS_Configuration.WS_Configuration();
				WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

				string jsonResult = string.Empty;

				int idLogicalnode = -1;
				int idZone = -1;
				string description = "";
				int subSystemId = -1;

			
				context.Response.ContentType = "text/plain";
				// A missing "request" parameter makes ToString throw, which the catch turns into
				// status 500; a value matching no case writes an empty body with the default
				// status.
				string request = context.Request["request"].ToString();

				switch (request)
				{
					case "getDetectionUnit":
						GridDataPaging<DetectionUnitData> detectionUnitDataPaging = new GridDataPaging<DetectionUnitData>();

						// Convert.ToInt32 gives 0 for an absent page or limit and throws on
						// non-numeric text; the total count comes from a separate
						// GetDetectionUnitsCount call.
						int page = Convert.ToInt32(context.Request["page"]);
						int limit = Convert.ToInt32(context.Request["limit"]);

						DataTable detectionUnitList = wsConfiguration.GetDetectionUnitsList(page, limit);
						detectionUnitDataPaging.list = PrepareDetectionUnitData(detectionUnitList);
						detectionUnitDataPaging.Count = wsConfiguration.GetDetectionUnitsCount();
						jsonResult = JsonConvert.SerializeObject(detectionUnitDataPaging);
						break;

					case "BuildLogicalNodesTree":
						string rootLabel = context.Request["rootLabel"];
						jsonResult = BuildLogicalNodesTree(rootLabel);
						break;

					case "GetZones":
						jsonResult = GetZones();
						break;

					case "SaveLogicalNode":

						description = context.Request["description"].ToString();
						// int.TryParse sets its out value to 0 on failure, so the -1 defaults here
						// and in later branches are overwritten: an empty idZone, for example,
						// reaches SaveLogicalNode as 0.
						idZone = -1;
						int.TryParse(context.Request["idLogicalnode"].ToString(), out idLogicalnode);

						int.TryParse(context.Request["idZone"].ToString(), out idZone);
						jsonResult = wsGartatro.SaveLogicalNode(idLogicalnode, description, idZone).ToString();
						break;

					case "DeleteLogicalNode":
						idLogicalnode = -1;
						int.TryParse(context.Request["idLogicalnode"].ToString(), out idLogicalnode);

						jsonResult = wsGartatro.DeleteLogicalNode(idLogicalnode).ToString();
						break;

					case "AddDUnitToLNode":
						int.TryParse(context.Request["idLogicalnode"].ToString(), out idLogicalnode);
						// DUnitGUIDs is forwarded as one string without parsing or checking here.
						string dUnitGUIDs = context.Request["DUnitGUIDs"];

						jsonResult = wsGartatro.AddDetectionUnitsToLogicalNode(idLogicalnode, dUnitGUIDs).ToString();
						break;

					case "DeleteLogicalNodeSensor":
						idLogicalnode = -1;
						int.TryParse(context.Request["idLogicalnode"].ToString(), out idLogicalnode);
						string dUnitGUID = context.Request["dUnitGUID"];

						jsonResult = wsGartatro.DeleteLogicalNodeSensor(idLogicalnode, dUnitGUID).ToString();
						break;

					case "GetSubsystems":
						jsonResult = GetSubsystems();
						break;

					case "GetDetectionUnitTypes":
						jsonResult = GetDetectionUnitTypes();
						break;

					case "GetClassParameters":
						subSystemId = -1;
						int.TryParse(context.Request["subsystemId"].ToString(), out subSystemId);
						jsonResult = GetClassParameters(subSystemId);
						break;

					case "SaveDetectionUnit":

						int detectionUnitId = -1;
						int detectionUnitTypeId = -1;
						int parameterId = -1;
						string externalCode = "";
						subSystemId = -1;
						double latitude = -1;
						double longitude = -1;

						int.TryParse(context.Request["detectionUnitId"].ToString(), out detectionUnitId);
						description = context.Request["description"].ToString();
						int.TryParse(context.Request["detectionUnitTypeId"].ToString(), out detectionUnitTypeId);
						int.TryParse(context.Request["parameterId"].ToString(), out parameterId);
						externalCode = context.Request["externalCode"].ToString();
						int.TryParse(context.Request["subsystemId"].ToString(), out subSystemId);
						// A comma becomes a dot before invariant-culture parsing, so "45,5" and
						// "45.5" both give 45.5, and unparseable text gives 0; longitude is passed
						// to the service before latitude.
						double.TryParse(context.Request["longitude"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out longitude);
						double.TryParse(context.Request["latitude"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out latitude);


						jsonResult = wsConfiguration.SaveDetectionUnit(detectionUnitId, description, detectionUnitTypeId, parameterId, externalCode, subSystemId, longitude, latitude).ToString();

						break;

					case "DeleteDetectionUnit":

						detectionUnitId = -1;
						int.TryParse(context.Request["detectionUnitId"].ToString(), out detectionUnitId);

						jsonResult = wsConfiguration.DeleteDetectionUnit(detectionUnitId).ToString();

						break;

					case "getDetectionUnitParameters":

						detectionUnitId = -1;
						int.TryParse(context.Request["detectionUnitId"].ToString(), out detectionUnitId);
						jsonResult = GetDetectionUnitParameterValues(detectionUnitId);

						break;

					case "SaveDetectionUnitProperty":
						detectionUnitId = -1;
						int detectionUnitParameterId = -1;
						string parameterValue = "";
						int.TryParse(context.Request["detectionUnitId"].ToString(), out detectionUnitId);
						int.TryParse(context.Request["detectionUnitParameterId"].ToString(), out detectionUnitParameterId);
						parameterValue = context.Request["parameterValue"].ToString();


						jsonResult = wsConfiguration.SaveDetectionUnitParameterValue(detectionUnitId, detectionUnitParameterId, parameterValue).ToString();
						break;
				}

				context.Response.Write(jsonResult);
				context.Response.Flush();
			}
			catch (Exception ex)
			{
				context.Response.StatusCode = 500;
			}
			// This sits outside the try, so it runs after success and failure alike.
			context.Response.End();
		}

		/// <summary>
		/// Text columns go through Convert.ToString, which turns DBNull into an empty string;
		/// numeric columns are set only when non-null and parseable, otherwise the property keeps
		/// its default. Coordinates accept either decimal separator, as in the save branch.
		/// </summary>
		private List<DetectionUnitData> PrepareDetectionUnitData(DataTable dataTable)
		{

			List<DetectionUnitData> detectionUnits = new List<DetectionUnitData>();

			foreach (DataRow dataRow in dataTable.Rows)
			{
				int detectionUnitId = -1;
				int detectionUnitTypeId = -1;
				int parameterId = -1;
				int subSystemId = -1;
				double latitude;
				double longitude;

				DetectionUnitData detUnitData = new DetectionUnitData
				{
					GUID = Convert.ToString(dataRow["GUID"]),
					Description = Convert.ToString(dataRow["Description"]),
					ExternalCode = Convert.ToString(dataRow["ExternalCode"])

				};

				if ((dataRow["DetectionUnitID"] != DBNull.Value) && (Int32.TryParse(dataRow["DetectionUnitID"].ToString(), out detectionUnitId)))
				{
					detUnitData.DetectionUnitID = detectionUnitId;
				}

				if ((dataRow["DetectionUnitTypeID"] != DBNull.Value) && (Int32.TryParse(dataRow["DetectionUnitTypeID"].ToString(), out detectionUnitTypeId)))
				{
					detUnitData.DetectionUnitTypeID = detectionUnitTypeId;
				}

				if ((dataRow["ParameterID"] != DBNull.Value) && (Int32.TryParse(dataRow["ParameterID"].ToString(), out parameterId)))
				{
					detUnitData.ParameterID = parameterId;
				}

				if ((dataRow["SubSystemID"] != DBNull.Value) && (Int32.TryParse(dataRow["SubSystemID"].ToString(), out subSystemId)))
				{
					detUnitData.SubSystemID = subSystemId;
				}

				if ((dataRow["WGS84Latitude"] != DBNull.Value) && (Double.TryParse(dataRow["WGS84Latitude"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out latitude)))
				{
					detUnitData.WGS84Latitude = latitude;
				}

				if ((dataRow["WGS84Longitude"] != DBNull.Value) && (Double.TryParse(dataRow["WGS84Longitude"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out longitude)))
				{
					detUnitData.WGS84Longitude = longitude;
				}


				detectionUnits.Add(detUnitData);
			}
			return detectionUnits;
		}

		/// <summary>
		/// Serializes one unit's parameter values as a JSON array, using the same null and parse
		/// rules as PrepareDetectionUnitData; an empty table gives "[]".
		/// </summary>
		private string GetDetectionUnitParameterValues(int detectionUnitId)
		{
			WebDesktopApp.WS_Configuration.WS_Configuration conn = new WebDesktopApp.WS_Configuration.WS_Configuration();

			DataTable detectionUnitParameters = conn.GetDetectionUnitParameterValues(detectionUnitId);

			List<DetectionUnitParameterValueData> detectionUnitParameterValues = new List<DetectionUnitParameterValueData>();

			foreach (DataRow dataRow in detectionUnitParameters.Rows)
			{
				int currDetectionUnitId = -1;
				int currDetectionUnitParameterId = -1;
				int parameterTypeId = -1;

				DetectionUnitParameterValueData detUnitParameterData = new DetectionUnitParameterValueData
				{
					ParameterKey = Convert.ToString(dataRow["ParameterKey"]),
					ParameterLabel = Convert.ToString(dataRow["ParameterLabel"]),
					ParameterValue = Convert.ToString(dataRow["ParameterValue"])

				};

				if ((dataRow["DetectionUnitID"] != DBNull.Value) && (Int32.TryParse(dataRow["DetectionUnitID"].ToString(), out currDetectionUnitId)))
				{
					detUnitParameterData.DetectionUnitID = currDetectionUnitId;
				}

				if ((dataRow["DetectionUnitParameterID"] != DBNull.Value) && (Int32.TryParse(dataRow["DetectionUnitParameterID"].ToString(), out currDetectionUnitParameterId)))
				{
					detUnitParameterData.DetectionUnitParameterID = currDetectionUnitParameterId;
				}

				if ((dataRow["ParameterTypeID"] != DBNull.Value) && (Int32.TryParse(dataRow["ParameterTypeID"].ToString(), out parameterTypeId)))
				{
					detUnitParameterData.ParameterTypeID = parameterTypeId;
				}

				detectionUnitParameterValues.Add(detUnitParameterData);
			}

			return JsonConvert.SerializeObject(detectionUnitParameterValues);
		}

		/// <summary>
		/// Returns JSON for a root labelled rootLabel whose children are logical nodes, each
		/// holding its detection units as children; any exception makes it return an empty string
		/// instead.
		/// </summary>
		private string BuildLogicalNodesTree(string rootLabel)
		{
			string jsonTreeData = "";
			try
			{
				WebDesktopApp.WS_Gartatro.WS_Gartatro conn = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
				WebDesktopApp.WS_Configuration.WS_Configuration conn1 = new WebDesktopApp.WS_Configuration.WS_Configuration();

				DataTable oDataTable = conn.GetLogicalNodeSensors();
				// Page 1 with a limit of 9999999 loads up to that many units at once, so sensor
				// GUIDs can be looked up locally.
				DataTable detectionUnits = conn1.GetDetectionUnitsList(1, 9999999);

				List<TreeElement> lnElems = new List<TreeElement>();

				int i = 0;
				// Rows must be grouped by Id_logicalnode: each outer pass starts a node and the
				// inner do/while consumes the following rows with the same id. Rows
				// (5,A),(5,B),(7,none) give node 5 with children A and B, then node 7 with none; a
				// node whose rows are not adjacent appears twice.
				while (i < oDataTable.Rows.Count)
				{
					DataRow row = oDataTable.Rows[i];

					int currLNodeId = int.Parse(row["Id_logicalnode"].ToString());

					TreeElement lNodeElem = new TreeElement();

					lNodeElem.IdLogicalnode = currLNodeId;
					lNodeElem.elementType = ElementType.LogicalNode;
					lNodeElem.description = row["Description"].ToString();

					int idZone = 0;
					// An unparseable ID_ZONE leaves idZone at the TreeElement default.
					if (int.TryParse(row["ID_ZONE"].ToString(), out idZone))
						lNodeElem.idZone = idZone;

					if (row["GUID_sensor"] != DBNull.Value)
					{

						List<TreeElement> dUnitElems = new List<TreeElement>();
						do
						{

							// Single quotes are doubled so the GUID stays a literal inside the
							// DataTable.Select filter; if no unit matches, rowDetUnit is null, the
							// next line throws, and the method returns the empty string.
							var rowDetUnit = detectionUnits.Select("GUID='" + row["GUID_sensor"].ToString().Replace("'", "''") + "'").FirstOrDefault();

							TreeElement dUnitElem = new TreeElement();
							dUnitElem.IdLogicalnode = currLNodeId;
							dUnitElem.elementType = ElementType.DetectionUnit;
							dUnitElem.description = rowDetUnit["Description"].ToString();
							dUnitElem.dUnitGUID = row["GUID_sensor"].ToString();

							dUnitElems.Add(dUnitElem);

							// i is advanced before the loop test, so when the loop stops it
							// already points at the next node's first row, where the outer loop
							// resumes.
							i++;

							if (i < oDataTable.Rows.Count)
							{
								row = oDataTable.Rows[i];
								currLNodeId = int.Parse(row["Id_logicalnode"].ToString());
							}


						} while ((i < oDataTable.Rows.Count) && (lNodeElem.IdLogicalnode == currLNodeId));

						lNodeElem.children = dUnitElems.ToArray();
					}
					else
					{
						// A node without sensors has one row with a null GUID_sensor, so a single
						// step reaches the next node.
						i++;
					}

					lnElems.Add(lNodeElem);
				}

				// The root gets no id or element type, only the label and the node list.
				TreeElement rootElem = new TreeElement();

				rootElem.children = lnElems.ToArray();
				rootElem.description = rootLabel;

				jsonTreeData = JsonConvert.SerializeObject(rootElem);

			}
			catch (Exception ex)
			{

			}

			return jsonTreeData;
		}

		/// <summary>
		/// Returns zones as [id, name] pairs led by [-1, ""] as the empty choice; one zone row with
		/// ID_ZONE 3 gives [[-1,""],[3,name]]. An unparseable ID_ZONE leaves the id slot null.
		/// </summary>
		private string GetZones()
		{

			WS_Gartatro.WS_Gartatro conn = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

			DataTable zones = conn.GetZones();

			List<object[]> zoneElements = new List<object[]>();
			// add option to add nothing
			object[] opt = new object[2];

			opt[0] = -1;

			opt[1] = "";

			zoneElements.Add(opt);

			foreach (DataRow dr in zones.Rows)
			{
				object[] zn = new object[2];

				int id=0;

				if (int.TryParse(dr["ID_ZONE"].ToString(), out id))
					zn[0] = id;

				zn[1] = dr["zone_name"].ToString();

				zoneElements.Add(zn);
			}

			return JsonConvert.SerializeObject(zoneElements);
		}

		/// <summary>
		/// Returns subsystem pairs with the id as a string, for example ["4", name], unlike the
		/// integer ids from GetZones; there is no empty first entry, and an unparseable id stays
		/// null.
		/// </summary>
		private string GetSubsystems()
		{

			WS_Configuration.WS_Configuration conn = new WebDesktopApp.WS_Configuration.WS_Configuration();

			DataTable subsystems = conn.GetSubsystems();

			List<object[]> subsystemElements = new List<object[]>();

			foreach (DataRow dr in subsystems.Rows)
			{
				object[] zn = new object[2];

				int id = 0;

				if (int.TryParse(dr["SubSystemID"].ToString(), out id))
					zn[0] = id.ToString().Trim();

				zn[1] = dr["Name"].ToString();

				subsystemElements.Add(zn);
			}

			return JsonConvert.SerializeObject(subsystemElements);
		}

		/// <summary>
		/// Uses the same string-id pair format, built from the search service's detection unit
		/// model list keyed by DetectionUnitTypeID.
		/// </summary>
		private string GetDetectionUnitTypes()
		{

			WS_Search.WS_Search conn = new WebDesktopApp.WS_Search.WS_Search();

			DataTable subsystems = conn.SOGetDetectionUnitModelList();

			List<object[]> subsystemElements = new List<object[]>();

			foreach (DataRow dr in subsystems.Rows)
			{
				object[] zn = new object[2];

				int id = 0;

				if (int.TryParse(dr["DetectionUnitTypeID"].ToString(), out id))
					zn[0] = id.ToString().Trim();

				zn[1] = dr["Name"].ToString();

				subsystemElements.Add(zn);
			}

			return JsonConvert.SerializeObject(subsystemElements);
		}

		/// <summary>
		/// Returns the same string-id pairs for the parameters of one subsystem; when the
		/// subsystemId parameter fails to parse, the caller passes 0.
		/// </summary>
		private string GetClassParameters(int subSystemId)
		{

			WS_Search.WS_Search conn = new WebDesktopApp.WS_Search.WS_Search();

			DataTable subsystems = conn.GetClassParameters(subSystemId);

			List<object[]> subsystemElements = new List<object[]>();

			foreach (DataRow dr in subsystems.Rows)
			{
				object[] zn = new object[2];

				int id = 0;

				if (int.TryParse(dr["ParameterID"].ToString(), out id))
					zn[0] = id.ToString().Trim();

				zn[1] = dr["Name"].ToString();

				subsystemElements.Add(zn);
			}

			return JsonConvert.SerializeObject(subsystemElements);
		}
	}
}

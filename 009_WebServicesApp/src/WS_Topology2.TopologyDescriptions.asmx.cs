/*
 * Exposes ASMX web methods that read and update a road-traffic topology held in SQL Server:
 * controllers, roadside units, signal groups, detectors, lamps, intersections, areas and generic
 * assets. Most read methods build a fresh typed WS_TopologySet. Some first load the controller,
 * roadside-unit and detector type tables through FillTypeTables so that parent-row navigation such
 * as ControllerTypesRow resolves. They then fill the needed tables through table adapters and
 * either return the dataset or copy fields into out parameters with a bool found flag. The
 * remaining methods call DbManager with stored procedure names or parameterised text queries. The
 * UI-table methods turn an object type string into a UI_ table name, redirecting controllers and
 * roadside units to their intersection's row.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using System.Xml;
using System.Linq;
using Classes = WebServicesApp.Classes;

	public partial class WS_Topology2 : WS_Topology
	{

		/// <summary>
		/// Receives whatever the DetectorHelper property last returned; the ASP.NET cache, not this
		/// field, is what keeps one helper across requests.
		/// </summary>
		private DetectorHelper _dh;
		private DetectorHelper DetectorHelper
		{
			// Reads the helper from the application cache under a fixed key and builds and inserts
			// a new one only when the entry is missing. The expiry is absolute with no sliding
			// window, so a helper created at minute 0 is reused until minute 5 however often it is
			// read, and the first access after that rebuilds it.
			get
			{
				var key = "WS_Topology_DetectorHelper";
				_dh = (DetectorHelper)HttpContext.Current.Cache[key];
				if (_dh == null)
				{
					_dh = new DetectorHelper();
					var until = DateTime.Now.AddMinutes(5);
					HttpContext.Current.Cache.Insert(key, _dh, null, until, System.Web.Caching.Cache.NoSlidingExpiration);
				}
				return _dh;
			}
		}

		#region Oggetto generico

		/// <summary>
		/// Looks one GUID up in four asset tables through a UNION, each branch tagging its row with
		/// a type string. Controllers and detection units get AreaId by joining their intersection;
		/// VMS and cameras carry it themselves. Only the first row is mapped, and null comes back
		/// when nothing matches. Guid.Parse runs inside the lazy Select, so a malformed GUID throws
		/// FormatException only when a row was actually found.
		/// </summary>
		[WebMethod(Description = "GetAssetInfoByGuid")]
		public AssetInfoDto GetAssetInfoByGuid(string assetGuid)
		{
			var dbManager = new DbManager();
			dbManager.AddParameter("@ObjectGuid", assetGuid);
			var query = @"
		select d.ControllerID as Id, AreaId, 'controller' as Type from controllers d join intersections i on i.controllerid = d.controllerid where d.GUID=@ObjectGuid
		union
		select DetectionUnitId as Id, AreaId, 'detection_unit' as Type from detectionunits d join intersections i on i.intersectionid = d.intersectionid where d.GUID=@ObjectGuid
		union
		select VariableMessageSignId as Id, AreaId, 'vms' as Type from variablemessagesigns where GUID=@ObjectGuid
		union
		select CameraId as Id, AreaId, 'camera' as Type from cameras where GUID=@ObjectGuid
		";
			// The query is literal SQL text, so the command type is set to Text rather than a
			// stored procedure.
			dbManager.CommandType = CommandType.Text;
			return dbManager.ExecuteQuery(query)
				.AsEnumerable().Take(1)
				.Select(r => new AssetInfoDto
				{
					AreaId = r.Field<int>("AreaId"),
					Guid = Guid.Parse(assetGuid),
					Id = r.Field<int>("Id"),
					Type = r.Field<string>("Type")
				})
				.FirstOrDefault();
		}
		#endregion


		#region Functions about topology

		/// <summary>Returns the controller table</summary>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the controller table")]
		public Classes.WS_TopologySet GetControllers()
		{
			Classes.WS_TopologySetTableAdapters.ControllersTableAdapter areasTA =
					new Classes.WS_TopologySetTableAdapters.ControllersTableAdapter();
			Classes.WS_TopologySet areasDS = new Classes.WS_TopologySet();

			// The type tables are loaded first so that each returned controller row can reach its
			// type row within the same dataset.
			FillTypeTables(ref areasDS);
			areasTA.Fill(areasDS.Controllers);

			return areasDS;
		}

		/// <summary>Returns the list of objects connected to a specific controller</summary>
		/// <param name="ControllerID"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the list of objects connected to a specific controller")]
		public Classes.WS_TopologySet GetControllerObjectList2(int ControllerID)
		{
			// Returns one dataset with the lookup tables, the single controller and every child
			// table filtered by the same ControllerID. An unknown id yields empty child tables but
			// still-filled type tables. Each adapter sits in its own using block and is disposed
			// right after its fill.
			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();
			FillTypeTables(ref topS);
			using (var controllerAdapter = new Classes.WS_TopologySetTableAdapters.ControllersTableAdapter())
			{
				controllerAdapter.FillSingleTlc(topS.Controllers, ControllerID);
			}
			using (var roadsideUnitsTA = new Classes.WS_TopologySetTableAdapters.RoadsideUnitsTableAdapter())
			{
				roadsideUnitsTA.FillFromController(topS.RoadsideUnits, ControllerID);
			}
			using (var signalGroupsTA = new Classes.WS_TopologySetTableAdapters.SignalGroupsTableAdapter())
			{
				signalGroupsTA.FillFromController(topS.SignalGroups, ControllerID);
			}
			using (var detectorsTA = new Classes.WS_TopologySetTableAdapters.DetectorsTableAdapter())
			{
				detectorsTA.FillFromController(topS.Detectors, ControllerID);
			}
			using (var movementsTA = new Classes.WS_TopologySetTableAdapters.MovementsTableAdapter())
			{
				movementsTA.FillFromController(topS.Movements, ControllerID);
			}
			using (var measurementStationsTA = new Classes.WS_TopologySetTableAdapters.MeasurementStationsTableAdapter())
			{
				measurementStationsTA.FillFromController(topS.MeasurementStations, ControllerID);
			}
			using (var lampsTA = new Classes.WS_TopologySetTableAdapters.LampsTableAdapter())
			{
				lampsTA.FillFromController(topS.Lamps, ControllerID);
			}

			return topS;
		}

		/// <summary>Returns details of a specific controller</summary>
		/// <param name="ControllerID">Controller's id</param>
		/// <param name="strDescription">Controller's description</param>
		/// <param name="strCode">Controller's code</param>
		/// <param name="strTypeDescription">Controller's type description</param>
		/// <returns>True on success</returns>
		///
		[WebMethod(Description = "Returns details of a specific controller")]
		public bool GetControllerDescription(int ControllerID, out string strCode,
			out string strDescription, out string strTypeDescription)
		{
			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();
			FillTypeTables(ref topS);

			bool bRes = false;
			Classes.WS_TopologySetTableAdapters.ControllersTableAdapter controllerAdapter = new
				Classes.WS_TopologySetTableAdapters.ControllersTableAdapter();
			Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter intersTA = new
				Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter();

			controllerAdapter.FillSingleTlc(topS.Controllers, ControllerID);
			intersTA.FillByController(topS.Intersections, ControllerID);

			// The outputs are set to empty strings before the lookup so that they are defined even
			// when false is returned.
			strCode = strDescription = strTypeDescription = "";
			if (topS.Controllers.Rows.Count > 0)
			{
				Classes.WS_TopologySet.ControllersRow controllerRow =
					topS.Controllers.Rows[0] as Classes.WS_TopologySet.ControllersRow;
				if (!controllerRow.IsExternalCodeNull())
				{
					strCode = controllerRow.ExternalCode;
				}
				if (!controllerRow.IsDescriptionNull() && controllerRow.Description.Length > 0)
				{
					strDescription = controllerRow.Description;
				}
				else if (controllerRow.GetIntersectionsRows().Length > 0 && !controllerRow.GetIntersectionsRows()[0].IsDescriptionNull())
				{
					strDescription = controllerRow.GetIntersectionsRows()[0].Description;
				}
				Classes.WS_TopologySet.ControllerTypesRow typeRow = controllerRow.ControllerTypesRow;
				if (!typeRow.IsNameNull())
				{
					strTypeDescription = typeRow.Name;
				}

				bRes = true;
			}

			return bRes;
		}

		/// <summary>Returns the id of the TLC controlled by a RSU</summary>
		/// <param name="RoadsideUnitID"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the id of the TLC controlled by a RSU")]
		public int[] GetControllersFromRoadsideUnit(int RoadsideUnitID)
		{
			Classes.WS_TopologySetTableAdapters.RoadsideUnitsTableAdapter rsuTA = new
				Classes.WS_TopologySetTableAdapters.RoadsideUnitsTableAdapter();
			Classes.WS_TopologySetTableAdapters.ControllersTableAdapter controllerAdapter = new
				Classes.WS_TopologySetTableAdapters.ControllersTableAdapter();

			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();

			// An empty array is returned when the roadside unit does not exist.
			int[] arrControllersID = new int[0];

			// Every controller is loaded so that the RSU row's child relation GetControllersRows
			// can find the controllers that reference it. The type tables are not needed here and
			// are not filled.
			controllerAdapter.Fill(topS.Controllers);
			rsuTA.FillSingleRsu(topS.RoadsideUnits, RoadsideUnitID);

			if (topS.RoadsideUnits.Rows.Count > 0)
			{
				Classes.WS_TopologySet.ControllersRow[] arrRow =
					(topS.RoadsideUnits.Rows[0] as Classes.WS_TopologySet.RoadsideUnitsRow).
					GetControllersRows();

				arrControllersID = new int[arrRow.Length];
				for (int i = 0; i < arrRow.Length; i++)
				{
					arrControllersID[i] = arrRow[i].ControllerID;
				}
			}

			return arrControllersID;
		}

		/// <summary>Returns the id of any intersections controlled by a TLC</summary>
		/// <param name="ControllerID"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the id of any intersections controlled by a TLC")]
		public int[] GetIntersectionsFromController(int ControllerID)
		{
			Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter interTA =
					new Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter();

			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();
			int[] arrId;

			interTA.FillByController(topS.Intersections, ControllerID);
			// The array is sized by row count, so a controller with no intersections gives an
			// empty array rather than null.
			arrId = new int[topS.Intersections.Rows.Count];

			for (int i = 0; i < topS.Intersections.Rows.Count; i++) {
				arrId[i] = ((Classes.WS_TopologySet.IntersectionsRow)topS.Intersections.Rows[i]).IntersectionID;
			}				

			return arrId;
		}

		/// <summary>Returns details of a specific roadside unit</summary>
		/// <param name="RsuID"></param>
		/// <param name="strCode"></param>
		/// <param name="strTypeDescription"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns details of a specific roadside unit")]
		public bool GetRoadsideUnitDescription(int RsuID, out string strCode,
				out string strTypeDescription)
		{
			Classes.WS_TopologySetTableAdapters.RoadsideUnitsTableAdapter rsuTA = new
				Classes.WS_TopologySetTableAdapters.RoadsideUnitsTableAdapter();

			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();

			bool bRes = false;

			FillTypeTables(ref topS);
			rsuTA.FillSingleRsu(topS.RoadsideUnits, RsuID);

			strTypeDescription = strCode = "";
			if (topS.RoadsideUnits.Rows.Count > 0)
			{
				Classes.WS_TopologySet.RoadsideUnitsRow row =
					topS.RoadsideUnits.Rows[0] as Classes.WS_TopologySet.RoadsideUnitsRow;

				strTypeDescription = row.RoadsideUnitTypesRow.Name;
				if (!row.IsExternalCodeNull())
				{
					strCode = row.ExternalCode;
				}

				bRes = true;
			}

			return bRes;
		}

		#region Detectors

		/// <summary>Returns details of a specific detector</summary>
		/// <param name="detectorID"></param>
		/// <param name="code"></param>
		/// <param name="progressId"></param>
		/// <param name="maintenanceCode"></param>
		/// <param name="strDetectorType"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns details of a specific detector")]
		public bool GetDetectorDescription(int detectorID, out int controllerId,
			out string code, out int progressId, out string maintenanceCode,
			out string strDetectorType, out int stationId)
		{
			Classes.WS_TopologySetTableAdapters.DetectorsTableAdapter detectorsTA =
					new Classes.WS_TopologySetTableAdapters.DetectorsTableAdapter();
			Classes.WS_TopologySetTableAdapters.ControllersTableAdapter controllersTA =
					new Classes.WS_TopologySetTableAdapters.ControllersTableAdapter();
			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();

			FillTypeTables(ref topS);

			Classes.WS_TopologySet.DetectorsRow detectorRow = null;
			code = maintenanceCode = strDetectorType = string.Empty;
			controllerId = progressId = stationId = 0;

			detectorsTA.FillByDetector(topS.Detectors, detectorID);

			if (topS.Detectors.Rows.Count == 0)
			{
				Logger.AddExceptionLogString(string.Format("Detector ID={0} not found",
					detectorID));
				return false;
			}
			else
			{ // 1 detector found
				detectorRow = topS.Detectors.Rows[0]
					as Classes.WS_TopologySet.DetectorsRow;
				progressId = detectorRow.ProgressID;
				// The value -1 stays when the typed ControllerID accessor throws, as it does for a
				// null column in a typed dataset. The detector type name below likewise stays
				// empty when its lookup throws.
				controllerId = -1;
				try
				{
					controllerId = detectorRow.ControllerID;
				}
				catch { } // detector not connected
				try
				{
					strDetectorType = detectorRow.DetectorTypesRow.Name;
				}
				catch { }
				maintenanceCode = detectorRow.IsMaintenanceCodeNull() ? "" : detectorRow.MaintenanceCode;
				stationId = detectorRow.IsMeasurementStationIDNull() ? 0 : detectorRow.MeasurementStationID;
				// The external code is computed by the cached DetectorHelper from the whole row,
				// not read from a column.
				code = DetectorHelper.GetDetectorExternalCode(detectorRow);
				return true;
			}
		}

		#endregion

		#region Signal Group

		/// <summary>Returns details of a specific signal group</summary>
		/// <param name="GroupID"></param>
		/// <param name="controllerId"></param>
		/// <param name="strTlcCode"></param>
		/// <param name="progressId"></param>
		/// <param name="maintenanceCode"></param>
		/// <param name="strDescription"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns details of a specific signal group")]
		public bool GetSignalGroupDescription(int GroupID, out int controllerId,
				out string strTlcCode, out int progressId, out string maintenanceCode,
				out string strDescription)
		{
			Classes.WS_TopologySetTableAdapters.SignalGroupsTableAdapter sgroupsAdapter = new
				Classes.WS_TopologySetTableAdapters.SignalGroupsTableAdapter();
			Classes.WS_TopologySetTableAdapters.ControllersTableAdapter controllerAdapter = new
				Classes.WS_TopologySetTableAdapters.ControllersTableAdapter();

			// The result starts true and turns false only when no signal group row is found.
			bool bRes = true;
			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();
			Classes.WS_TopologySet.SignalGroupsRow gRow = null;
			Classes.WS_TopologySet.ControllersRow cRow = null;

			controllerId = progressId = 0;
			strTlcCode = maintenanceCode = strDescription = "";

			sgroupsAdapter.FillSingleSignalGroup(topS.SignalGroups, GroupID);

			if (topS.SignalGroups.Rows.Count > 0)
			{
				gRow = topS.SignalGroups.Rows[0] as Classes.WS_TopologySet.SignalGroupsRow;

				// The group's controller is loaded only to read its external code. When no
				// controller row comes back, strTlcCode stays empty while controllerId still
				// reports the group's ControllerID.
				controllerAdapter.FillSingleTlc(topS.Controllers,
						gRow.ControllerID);
				if (topS.Controllers.Rows.Count > 0)
				{
					cRow = topS.Controllers.Rows[0] as Classes.WS_TopologySet.ControllersRow;
				}

				controllerId = gRow.ControllerID;
				strTlcCode = (cRow != null && !cRow.IsExternalCodeNull()) ? cRow.ExternalCode : "";
				progressId = gRow.ProgressID;
				maintenanceCode = gRow.IsMaintenanceCodeNull() ? "" : gRow.MaintenanceCode;
				strDescription = gRow.IsDescriptionNull() ? "" : gRow.Description;
			}
			else
			{
				bRes = false;
			}

			return bRes;
		}
		#endregion Signal Group

		#region Lights

		/// <summary>Returns details of a specific lamp</summary>
		/// <param name="LampID"></param>
		/// <param name="TlcCode"></param>
		/// <param name="groupProgressId"></param>
		/// <param name="groupMaintCode"></param>
		/// <param name="lampMaintCode"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns details of a specific lamp")]
		public bool GetLampDescription(int LampID, out string TlcCode,
				out int groupProgressId, out string groupMaintCode, out string lampMaintCode)
		{
			DbManager dbm = new DbManager();
			dbm.CommandType = CommandType.Text;
			int signalGroupID = 0;
			string strQuery;
			string strDescription;

			TlcCode = groupMaintCode = lampMaintCode = "";
			// The query is built as text from an int, so only a number can reach the SQL.
			strQuery = "select SignalGroupID, MaintenanceCode from dbo.Lamps where LampID=" + LampID.ToString();

			groupProgressId = 0;

			DataTable dt = dbm.ExecuteQuery(strQuery);

			if (dt != null && dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				if (!dr.IsNull("SignalGroupID"))
				{
					signalGroupID = Convert.ToInt32(dr["SignalGroupID"]);
				}
				if (!dr.IsNull("MaintenanceCode"))
				{
					lampMaintCode = dr["MaintenanceCode"].ToString();
				}
			}
			// signalGroupID stays 0 when the lamp is missing or has no group, and then the group
			// outputs keep their empty and zero defaults.
			if (signalGroupID > 0)
			{
				int groupControllerId = 0;
				strDescription = "";
				// Reuses the signal group lookup to get the controller code, progress id and group
				// maintenance code; the group description is fetched but discarded.
				GetSignalGroupDescription(signalGroupID,
					out groupControllerId, out TlcCode, out groupProgressId, out groupMaintCode, out strDescription);
				// Falls back to the controller id as text. For example, group controller 12 with
				// no external code gives TlcCode "12".
				if (TlcCode.Length <= 0)
				{
					TlcCode = groupControllerId.ToString();
				}
			}

			// The result is true on every path, so a missing lamp shows only through empty
			// outputs.
			return true;
		}
		#endregion Lights

		#region Areas

		/// <summary>Returns info about an area</summary>
		/// <param name="AreaID"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns info about an area")]
		public string GetAreaDescription(int AreaID)
		{
			// Areas come from GetAreas as one XML document. Each child element is parsed into a
			// CommonLibrary.Area, and the first whose objectId matches supplies the description;
			// "" means no match.
			XmlDocument areas = GetAreas();
			string description = "";
			foreach (XmlElement xAreaElement in areas.DocumentElement.ChildNodes)
			{
				CommonLibrary.Area area = new CommonLibrary.Area(xAreaElement.OuterXml);
				if (area.objectId == AreaID)
				{
					description = area.GetDescription();
					break;
				}
			}

			return description;
		}

		#endregion

		/// <summary>Returns geographics info about an area</summary>
		/// <param name="AreaID"></param>
		/// <param name="coordX"></param>
		/// <param name="coordY"></param>
		/// <param name="zoomScale"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns geographics info about an area")]
		public bool GetAreaExtension(int AreaID, out double coordX, out double coordY,
				out double zoomScale)
		{
			XmlDocument areas = GetAreas();

			bool bRes = false;
			coordX = coordY = zoomScale = 0;

			// The search works the same way as in GetAreaDescription. The coordinates and zoom
			// stay 0 and the result false when no area matches.
			foreach (XmlElement xAreaElement in areas.DocumentElement.ChildNodes)
			{
				CommonLibrary.Area area = new CommonLibrary.Area(xAreaElement.OuterXml);
				if (area.objectId == AreaID)
				{
					coordX = area._posX;
					coordY = area._posY;
					zoomScale = area._iZoomScale;
					bRes = true;
					break;
				}
			}
			return bRes;
		}


		/// <summary>Save geographics info about an area</summary>
		/// <param name="AreaID"></param>
		/// <param name="coordX"></param>
		/// <param name="coordY"></param>
		/// <param name="zoomScale"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Save geographics info about an area")]
		public bool SaveAreaExtension(int AreaID, double coordX, double coordY,
				double zoomScale)
		{
			// The values are passed as parameters to the SaveAreaExtension procedure name, using
			// DbManager's default command type rather than Text, and the method returns
			// DbManager's own success flag.
			DbManager dbm = new DbManager();
			dbm.AddParameter("@areaId", AreaID);
			dbm.AddParameter("@posX", coordX);
			dbm.AddParameter("@posY", coordY);
			dbm.AddParameter("@zoom", zoomScale);
			return dbm.ExecuteNonQuery("SaveAreaExtension");
		}


		/// <summary>Returns the list of controllers inside a specific area</summary>
		/// <param name="areaId"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the list of controllers inside a specific area")]
		public Classes.WS_TopologySet GetControllerListByArea(int areaId)
		{
			Classes.WS_TopologySetTableAdapters.ControllersTableAdapter controllersTA =
				new Classes.WS_TopologySetTableAdapters.ControllersTableAdapter();

			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();

			FillTypeTables(ref topS);
			// A zero or negative areaId skips the filter and returns every controller.
			if (areaId > 0)
			{	// pass areaId
				controllersTA.FillFromArea(topS.Controllers, areaId);
			}
			else
			{	// no filter
				controllersTA.Fill(topS.Controllers);
			}
			return topS;
		}

		/// <summary>Returns the road (intersection description) where the controller is located</summary>
		/// <param name="controllerId"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the road (intersection description) where the controller is located")]
		public string GetControllerIntersectionDescription(int controllerId)
		{
			Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter intersectionAdapter =
				new Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter();

			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();
			string intersectionDescription = "";

			intersectionAdapter.FillByController(topS.Intersections, controllerId);

			if (topS.Intersections.Rows.Count > 0)
			{
				// Descriptions are joined with a bare comma, so intersections "A" and "B" give
				// "A,B". An exception inside the loop stops it and returns the descriptions
				// appended so far.
				intersectionDescription = (topS.Intersections.Rows[0] as Classes.WS_TopologySet.IntersectionsRow).Description;

				try
				{
					if (topS.Intersections.Rows.Count > 1)
					{
						for (int i = 1; i < topS.Intersections.Rows.Count; i++)
						{
							intersectionDescription += "," + (topS.Intersections.Rows[i] as Classes.WS_TopologySet.IntersectionsRow).Description;
						}
					}
				}
				catch { }
			}
			return intersectionDescription;
		}

		/// <summary>Returns the MapGuideRoadsideUnits table with all the information needed for MapGuide to draw a specifc intersection</summary>
		/// <param name="roadsideUnitID"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the MapGuideRoadsideUnits table with all the information needed for MapGuide to draw a specifc intersection")]
		public Classes.WS_TopologySet MapGuideGetRoadsideUnits(int roadsideUnitID)
		{
			Classes.WS_TopologySetTableAdapters.MapGuideRoadsideUnitsTableAdapter mapGuideRoadsideUnitsAdapter =
				new Classes.WS_TopologySetTableAdapters.MapGuideRoadsideUnitsTableAdapter();

			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();

			// Only the MapGuideRoadsideUnits table is filled, using the adapter's query for the
			// given roadside unit.
			mapGuideRoadsideUnitsAdapter.Fill(topS.MapGuideRoadsideUnits, roadsideUnitID);

			return topS;
		}


		/// <summary>Returns all the controllers controlled by the roadsideunit that control the controller of a junction</summary>
		/// <param name="intersectionID"></param>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns all the controllers controlled by the roadsideunit that control the controller of a junction")]
		public string[] GetControllersFromIntersectionRoadsideUnit(int intersectionID)
		{
			DbManager dbm = new DbManager();
			dbm.AddParameter("@intersectionId", intersectionID);

			// The procedure is expected to return ControllerID and ExternalCode columns. Each row
			// becomes a CommonLibrary.Controller, and its ToString form is what the caller
			// receives.
			DataTable dt = dbm.ExecuteQuery("GetControllersFromIntersectionRoadsideUnit");

			CommonLibrary.Controller[] controllers = new CommonLibrary.Controller[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++) {
				controllers[i] = new CommonLibrary.Controller(Convert.ToInt32(dt.Rows[i]["ControllerID"]));
				controllers[i]._strExternalCode = dt.Rows[i]["ExternalCode"].ToString();
			}

			string[] controllersArray = null;
			controllersArray = new string[controllers.Length];
			int j = 0;
			// j advances with i, so the output array keeps the row order of the procedure result.
			for (int i = 0; i < controllers.Length; i++)
			{
				controllersArray[j++] = controllers[i].ToString();
			}

			return controllersArray;
		}

		#endregion

		[WebMethod]
		public override string[] GetControllerRoadsMovements(int ControllerID)
		{
			return null;
		}


		[WebMethod]
		public override string[] GetControllerStations(int ControllerID)
		{
			return null;
		}
		[WebMethod]
		public override string[] GetControllerStages(int ControllerID)
		{
			return null;
		}
		[WebMethod]
		public override System.Xml.XmlDocument GetControllerListFilteredByArea(int areaId)
		{
			return null;
		}
		[WebMethod]
		public override OmniaTDO.OMNIA_workDataSet.MapGuideGetRoadsideUnitDataTable
			GetRoadsideUnit(int roadsideUnitID)
		{
			return null;
		}

		///////////////////////////////////////////////////////////////////////
		// private functions

		protected void FillTypeTables(ref Classes.WS_TopologySet ds)
		{
			// Fills the three type lookup tables into the caller's dataset. Call it before reading
			// relation properties such as ControllerTypesRow, RoadsideUnitTypesRow or
			// DetectorTypesRow.
			Classes.WS_TopologySetTableAdapters.ControllerTypesTableAdapter ctypeTA =
				new Classes.WS_TopologySetTableAdapters.ControllerTypesTableAdapter();
			Classes.WS_TopologySetTableAdapters.RoadsideUnitTypesTableAdapter rsutypeTA =
				new Classes.WS_TopologySetTableAdapters.RoadsideUnitTypesTableAdapter();
			Classes.WS_TopologySetTableAdapters.DetectorTypesTableAdapter dettypeTA =
				new Classes.WS_TopologySetTableAdapters.DetectorTypesTableAdapter();

			ctypeTA.Fill(ds.ControllerTypes);
			rsutypeTA.Fill(ds.RoadsideUnitTypes);
			dettypeTA.Fill(ds.DetectorTypes);

		}
		private void FillDetectorExternalCode(Classes.WS_TopologySet.DetectorsDataTable detectors)
		{
			var manager = DetectorHelper;
			foreach (Classes.WS_TopologySet.DetectorsRow row in detectors.Rows)
			{
				row.ExternalCode = manager.GetDetectorExternalCode(row);
			}
		}

		/// <summary>
		/// Accepts only non-empty strings made of ASCII letters, digits and underscores; the c &lt;
		/// 128 check keeps non-ASCII letters out. The UI methods concatenate objectType into table
		/// and column names, so this limits it to identifier characters. For example,
		/// "Intersection" passes and "Camera;x" fails.
		/// </summary>
		private static bool IsValidObjectType(string objectType)
		{
			return !string.IsNullOrEmpty(objectType)
				&& objectType.All(c => c < 128 && (char.IsLetterOrDigit(c) || c == '_'));
		}

		#region Extern SPY functions


		[WebMethod(Description = "Returns the list of intersections inside a specific area")]
		public XmlDocument GetIntersectionsInsideArea(int areaId)
		{
			DbManager dbm = new DbManager();
			XmlDocument xmlResult = new XmlDocument();
			// The root element exists even when the procedure returns null or no rows, so callers
			// always get a document.
			xmlResult.LoadXml("<intersections/>");
			dbm.AddParameter("@areaId", areaId);
			DataTable dt = dbm.ExecuteQuery("GetIntersectionListFromArea");
			if (dt != null)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dr = dt.Rows[i];
					// Column names become element names and values are copied in as escaped text. A
					// value containing markup characters is escaped before LoadXml parses it.
					string xmlString = "<intersection>";
					foreach (DataColumn dc in dt.Columns)
					{
						xmlString += "<" + dc.ColumnName + ">";
						xmlString += System.Security.SecurityElement.Escape(dr[dc.ColumnName].ToString());
						xmlString += "</" + dc.ColumnName + ">";
					}
					xmlString += "</intersection>";
					XmlDocument xmlCurrentNode = new XmlDocument();
					xmlCurrentNode.LoadXml(xmlString);
					// A node parsed in another XmlDocument cannot be appended directly, so it is
					// imported into xmlResult first.
					xmlResult.DocumentElement.AppendChild(xmlResult.ImportNode(xmlCurrentNode.DocumentElement.CloneNode(true), true));
				}
			}

			return xmlResult;
		}

		/// <summary>Returns the list of objects connected to the intersections</summary>
		/// <returns></returns>
		///
		[WebMethod(Description = "Returns the list of objects connected to the intersections")]
		public Classes.WS_TopologySet GetIntersectionsObjectsList()
		{
			Classes.WS_TopologySet topS = new Classes.WS_TopologySet();
			using (var tableInters = new Classes.WS_TopologySetTableAdapters.IntersectionsTableAdapter())
			{
				// Only the Intersections table is filled; the type tables and the other object
				// tables stay empty.
				tableInters.Fill(topS.Intersections);
			}
			return topS;
		}

		#endregion



		#region Lamps

		[WebMethod(Description = "Generate at least on lamp for each signal of a given controller")]
		public bool GenerateDefaultLampsForController(int controllerId)
		{
			DbManager dbm = new DbManager();
			dbm.AddParameter("@ControllerID", controllerId);

			// The InsertDefaultLamps procedure does the work, and the result is DbManager's
			// success flag for the call.
			return dbm.ExecuteNonQuery("InsertDefaultLamps");
		}
		#endregion Lamps

		#region SVG background generation
		/// <summary>
		/// Update the intersection background parameters
		/// </summary>
		/// <param name="intersectionId"></param>
		/// <param name="background"></param>
		/// <param name="left"></param>
		/// <param name="top"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="color"></param>
		/// <returns></returns>
		[WebMethod(Description = "Update the intersection background parameters")]
		public bool UpdateIntersectionBackgroundProperties(int intersectionId, string background, double left, double top, double width, double height, string color)
		{
			// All seven values go to SvgIntersectionBackgroundUpdate as parameters; no validation
			// happens here.
			DbManager dbm = new DbManager();
			dbm.AddParameter("@IntersectionID", intersectionId);
			dbm.AddParameter("@background", background);
			dbm.AddParameter("@left", left);
			dbm.AddParameter("@top", top);
			dbm.AddParameter("@width", width);
			dbm.AddParameter("@height", height);
			dbm.AddParameter("@color", color);

			return dbm.ExecuteNonQuery("SvgIntersectionBackgroundUpdate");
		}

		/// <summary>
		/// returns the intersection objects dimensions
		/// </summary>
		/// <param name="intersectionId"></param>
		/// <returns></returns>
		[WebMethod(Description = "returns the intersection objects dimensions")]
		public DataTable GetIntersectionObjectsDimensions(int intersectionId)
		{
			DbManager dbm = new DbManager();
			dbm.AddParameter("@IntersectionID", intersectionId);


			// The procedure's result table is returned as-is to the web client.
			return dbm.ExecuteQuery("SvgIntersectionObjectsDimensions");
		}

		/// <summary>
		/// Update the position of the Intersection in the UI table
		/// </summary>
		/// <param name="iIntersectionId"></param>
		/// <param name="dX"></param>
		/// <param name="dY"></param>
		/// <returns></returns>
		[WebMethod(Description = "Update the position of the Intersection in the database")]
		public bool UpdateMapIntersectionPosition(int iIntersectionId, double dX, double dY)
		{
			// Works as an upsert. It first checks whether UI_Intersections already has a row for
			// the intersection, then inserts one or updates its coordinates. dX is stored as
			// longitude and dY as latitude.
			DbManager dbm = new DbManager();
			dbm.CommandType = System.Data.CommandType.Text;

			dbm.AddParameter("@IntersectionID", iIntersectionId, System.Data.SqlDbType.Int);

			string sQuery = "SELECT * FROM UI_Intersections WHERE IntersectionID = @IntersectionID";

			DataTable dt = dbm.ExecuteQueryWithPrepare(sQuery);

			if (dt != null)
			{
				// The id is added again together with the coordinates before the write statement
				// that uses all three.
				dbm.AddParameter("@IntersectionID", iIntersectionId, System.Data.SqlDbType.Int);
				dbm.AddParameter("@WGS84Longitude", dX, System.Data.SqlDbType.Float);
				dbm.AddParameter("@WGS84Latitude", dY, System.Data.SqlDbType.Float);

				if (dt.Rows.Count == 0)
				{
					sQuery = "insert into UI_Intersections (IntersectionID, WGS84Longitude, WGS84Latitude) values (@IntersectionID, @WGS84Longitude, @WGS84Latitude)";
				}
				else
				{
					sQuery = "update UI_Intersections set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude where IntersectionID = @IntersectionID";
				}
				return dbm.ExecuteNonQueryWithPrepare(sQuery);
			}
			// A null result from the existence check is reported as false without attempting a
			// write.
			return false;
		}

		// The id of a controller or roadside unit is looked up as its intersection's, whose UI row
		// holds its map data; null where it has none.
		private static int? IntersectionIdOf(DbManager dbm, int objectId, string objectType)
		{
			// Any objectType other than "CONTROLLER" is treated as a roadside unit. When an RSU
			// drives several controllers, for example at intersections 5 and 8, only the first
			// returned row's IntersectionID is used.
			dbm.AddParameter("@objectID", objectId, System.Data.SqlDbType.Int);
			DataTable dt1 = dbm.ExecuteQueryWithPrepare(objectType.ToUpper() == "CONTROLLER"
				? "SELECT IntersectionID FROM Intersections WHERE ControllerID = @objectID"
				: "select IntersectionID from Controllers c inner join Intersections i on c.ControllerID = i.ControllerID where c.RoadsideUnitID = @objectID");
			if (dt1 == null || dt1.Rows.Count == 0)
				return null;
			return Convert.ToInt32(dt1.Rows[0]["IntersectionID"]);
		}

		[WebMethod(Description = "Get arcId from UI table")]
		public bool DeleteArcIdFromUITab(int objectId, string objectType)
		{
			// A controller or roadside unit is redirected to its intersection's UI row. VMS,
			// DETECTION_UNIT and TUNNEL are mapped case-insensitively to their table stems, and
			// any other value is used exactly as given. For example, "vms" with id 7 builds
			// "UPDATE UI_VariableMessageSigns SET ArcId=NULL WHERE VariableMessageSignID =
			// @objectID", while controller 3 at intersection 5 clears ArcId in UI_Intersections
			// for IntersectionID 5.
			DbManager dbm = new DbManager();
			dbm.CommandType = System.Data.CommandType.Text;
			if (objectType.ToUpper() == "CONTROLLER" || objectType.ToUpper() == "ROADSIDEUNIT")
			{
				int? intersectionId = IntersectionIdOf(dbm, objectId, objectType);
				if (intersectionId == null)
					return false;
				objectId = intersectionId.Value;
				objectType = "Intersection";
			}
			if (objectType.ToUpper() == "VMS")
				objectType = "VariableMessageSign";
			if (objectType.ToUpper() == "DETECTION_UNIT")
				objectType = "DetectionUnit";
			if (objectType.ToUpper() == "TUNNEL")
				objectType = "Tunnel";

			// This check runs after the mapping, so it guards the final table and column stem that
			// is concatenated into the SQL.
			if (!IsValidObjectType(objectType))
				return false;

			// objectId now holds the intersection id when the object was redirected above.
			dbm.AddParameter("@objectID", objectId, System.Data.SqlDbType.Int);

			string sQuery = "UPDATE UI_" + objectType + "s SET ArcId=NULL WHERE " + objectType + "ID = @objectID";

			return dbm.ExecuteNonQueryWithPrepare(sQuery);
		}

		[WebMethod(Description = "Get arcId from UI table")]
		public DataTable GetArcIdFromUITab(int objectId, string objectType)
		{
			// Resolves the table the same way as DeleteArcIdFromUITab but returns the whole UI row
			// set rather than only ArcId. It returns null when a controller or RSU has no
			// intersection or when the type fails validation.
			DbManager dbm = new DbManager();
			dbm.CommandType = System.Data.CommandType.Text;

			if (objectType.ToUpper() == "CONTROLLER" || objectType.ToUpper() == "ROADSIDEUNIT")
			{
				int? intersectionId = IntersectionIdOf(dbm, objectId, objectType);
				if (intersectionId == null)
					return null;
				objectId = intersectionId.Value;
				objectType = "Intersection";
			}
			if (objectType.ToUpper() == "VMS")
				objectType = "VariableMessageSign";
			if (objectType.ToUpper() == "DETECTION_UNIT")
				objectType = "DetectionUnit";
			if (objectType.ToUpper() == "TUNNEL")
				objectType = "Tunnel";

			if (!IsValidObjectType(objectType))
				return null;

			dbm.AddParameter("@objectID", objectId, System.Data.SqlDbType.Int);

			string sQuery = "SELECT * FROM UI_" + objectType + "s WHERE " + objectType + "ID = @objectID";

			return dbm.ExecuteQuery(sQuery);
		}

		#endregion
	}

/*
 * Serves map and intersection-diagram data as ASMX web methods on WS_Topology2. The first group
 * writes an object's map position and label settings into a UI_<type>s table and clears them
 * again, first turning a controller or roadside unit into its intersection. The rest read or
 * update the intersection's diagram record in UI_Intersections and return the symbol layers drawn
 * on it. Each method opens its own DbManager or SqlConnection and keeps nothing between calls.
 * GetTileInformationForIntersection creates a default UI_Intersections row when none exists, and
 * that row is what the bounds and background-colour readers then find. Most readers swallow errors
 * and return null, -1 or "white".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using Omnia;
using System.Web.Hosting;
using System.Web.Services.Description;
using Newtonsoft.Json;
using System.IO;
using System.ServiceModel;

	public partial class WS_Topology2 : WS_Topology
	{
		#region WebMethods
		/// <summary>
		/// Update map object position
		/// </summary>
		[WebMethod(Description = "Update the position of an object in the database")]
		public bool UpdateMapObjectPosition(int objectId, double dX, double dY, int labelOffsetX, int labelOffsetY, bool labelVisible, string labelColor, string objectType, int arcId)
		{
			// Writes a map object's coordinates and label settings and returns whether the write
			// succeeded. The UI row is created on first placement and updated afterwards.
			// Controllers and roadside units have no map row of their own here: they are resolved
			// to an intersection, and that intersection's row is written.
			DbManager dbMan;
			dbMan = new DbManager();
			dbMan.CommandType = CommandType.Text;

			string sQuery;


			// Controller or roadside-unit ids are swapped for an intersection id. Example:
			// controller 10 wired to intersection 5 turns the call into a write on
			// UI_Intersections row 5, and a roadside unit reaches the same intersection through
			// its controller. The comparison goes through ToUpper, so the type name is
			// case-insensitive here, and a null objectType throws.
			if (objectType.ToUpper() == "CONTROLLER" || objectType.ToUpper() == "ROADSIDEUNIT")
			{
				dbMan.AddParameter("@objectID", objectId, SqlDbType.Int);// to be used for Roadside unit or Controller

				string Query = "";
				if (objectType.ToUpper() == "CONTROLLER")
				{
					Query = "SELECT IntersectionID FROM Intersections WHERE ControllerID = @objectID";
				}
				else if (objectType.ToUpper() == "ROADSIDEUNIT")
				{
					Query = " select IntersectionID from Controllers c\r\n                                inner join Intersections i on c.ControllerID = i.ControllerID\r\n                                where c.RoadsideUnitID = @objectID ";
				}

				DataTable dt1 = dbMan.ExecuteQueryWithPrepare(Query);
				if (dt1 != null && dt1.Rows.Count > 0)
				{
					// Only the first matching intersection is used. If none is found, nothing is
					// written and the method returns false.
					objectId = Convert.ToInt32(dt1.Rows[0]["IntersectionID"]);
				}
				else
				{
					return false;
				}
				// From here on the method behaves as if the caller had passed "Intersection", so
				// the Gartatro step below is never reached for these two types.
				objectType = "Intersection";

			}

			// The type name is spliced into table and column names, so it may contain only
			// letters, digits and underscores. Anything else returns false before the database is
			// touched.
			if (!Regex.IsMatch(objectType, "^[A-Za-z0-9_]+$"))
				return false;

			dbMan.AddParameter("@objectID", objectId, SqlDbType.Int);
			// Table and key names are built from the type. Example: "VariableMessageSign" reads
			// UI_VariableMessageSigns by VariableMessageSignID. This lookup only decides between
			// insert and update.
			sQuery = "SELECT * FROM UI_" + objectType + "s WHERE " + objectType + "ID = @objectID";
			DataTable dt;
			dt = dbMan.ExecuteQueryWithPrepare(sQuery);
			// A null result means the lookup itself failed. The method then falls through to
			// return false without writing.
			if (dt != null)
			{
				dbMan.AddParameter("@objectID", objectId, SqlDbType.Int);
				dbMan.AddParameter("@WGS84Longitude", dX, SqlDbType.Float);
				dbMan.AddParameter("@WGS84Latitude", dY, SqlDbType.Float);
				dbMan.AddParameter("@labelOffsetX", labelOffsetX, SqlDbType.Int);
				dbMan.AddParameter("@labelOffsetY", labelOffsetY, SqlDbType.Int);
				dbMan.AddParameter("@labelVisible", labelVisible, SqlDbType.Bit);
				// The colour parameter is sized to six characters, matching the "000000" form that
				// RemoveMapObjectFromMap writes.
				dbMan.AddParameter("@labelColor", labelColor, SqlDbType.NVarChar, 6);

				// -1 is the caller's way of saying "no arc" and is stored as NULL rather than as
				// -1.
				if (arcId == -1)
				{
					dbMan.AddParameter("@arcID", DBNull.Value, SqlDbType.Int);
				}
				else
				{
					dbMan.AddParameter("@arcID", arcId, SqlDbType.Int);
				}


				// No existing row means first placement, so a full row is inserted with the object
				// id as key. Otherwise the same columns are overwritten in place.
				if (dt.Rows.Count == 0)
				{
					sQuery = "insert into UI_" + objectType + "s (" + objectType + "ID, WGS84Longitude, WGS84Latitude,MapLabelX,MapLabelY,MapLabelVisibility,MapLabelColor,ArcId) values (@objectID, @WGS84Longitude, @WGS84Latitude, @labelOffsetX, @labelOffsetY, @labelVisible, @labelColor, @arcID)";
				}
				else
				{
					sQuery = "update UI_" + objectType + "s set WGS84Longitude = @WGS84Longitude, WGS84Latitude = @WGS84Latitude, MapLabelX = @labelOffsetX, MapLabelY = @labelOffsetY, MapLabelVisibility = @labelVisible, MapLabelColor = @labelColor, ArcId = @arcID where " + objectType + "ID = @objectID";
				}
				bool r;
				r = dbMan.ExecuteNonQueryWithPrepare(sQuery);

				// Only variable message signs are also aligned in WS_Gartatro, and only after the
				// database write succeeded. Latitude (dY) is passed before longitude (dX).
				if (r && objectType.ToUpper() == "VARIABLEMESSAGESIGN")
				{
					WS_Gartatro ws = new WS_Gartatro();
					ws.AlignGartatroEquipment(objectId.ToString(), objectType.ToUpper(), dY.ToString(), dX.ToString());
				}
				// r is whatever ExecuteNonQueryWithPrepare reported. The Gartatro call's outcome
				// does not change it.
				return r;
			}

			return false;
		}

		/// <summary>
		/// Clears the map coordinates of several intersections at once by turning the ids into a
		/// comma-separated IN list, so {3, 7} gives "IntersectionID in (3,7)". Label settings are
		/// left as they are, unlike in RemoveMapObjectFromMap, and the caller gets no report of how
		/// many rows changed.
		/// </summary>
		[WebMethod(Description = "")]
		public void RemoveIntersectionsFromMap(int[] intersectionsIds)
		{
			string sIntersectionsIds = string.Join(",", StringUtils.ToStringArray(intersectionsIds));

			DbManager dbMan = new DbManager();
			dbMan.CommandType = CommandType.Text;

			string sQuery = "update UI_Intersections set WGS84Longitude = null, WGS84Latitude = null  where IntersectionID in (" + sIntersectionsIds + ")";


			dbMan.ExecuteNonQuery(sQuery);
		}

		/// <summary>
		/// Takes an object off the map: its coordinates become NULL and its label goes back to
		/// offset 0,0, visible, colour "000000". Controllers and roadside units are resolved to
		/// their intersection as in UpdateMapObjectPosition. One that resolves to no intersection
		/// ends the call silently.
		/// </summary>
		[WebMethod(Description = "")]
		public void RemoveMapObjectFromMap(int objectId, string objectType)
		{
			DbManager dbMan;
			dbMan = new DbManager();
			dbMan.CommandType = CommandType.Text;

			string sQuery;

			if (objectType.ToUpper() == "CONTROLLER" || objectType.ToUpper() == "ROADSIDEUNIT")
			{
				dbMan.AddParameter("@objectID", objectId, SqlDbType.Int);// to be used for Roadside unit or Controller

				string Query = "";
				if (objectType.ToUpper() == "CONTROLLER")
				{
					Query = "SELECT IntersectionID FROM Intersections WHERE ControllerID = " + objectId.ToString();
				}
				else if (objectType.ToUpper() == "ROADSIDEUNIT")
				{
					Query = " select IntersectionID from Controllers c\r\n                                inner join Intersections i on c.ControllerID = i.ControllerID\r\n                                where c.RoadsideUnitID = " + objectId.ToString();
				}

				DataTable dt1 = dbMan.ExecuteQueryWithPrepare(Query);
				if (dt1 != null && dt1.Rows.Count > 0)
				{
					objectId = Convert.ToInt32(dt1.Rows[0]["IntersectionID"]);
				}
				else
				{
					return;
				}
				objectType = "Intersection";
			}

			// Same guard as in UpdateMapObjectPosition: the type becomes part of table and column
			// names, so any other character stops the call without an update.
			if (!Regex.IsMatch(objectType, "^[A-Za-z0-9_]+$"))
				return;

			// Only an existing row is reset. When the object has no UI row, this UPDATE matches
			// nothing and no row is created.
			sQuery = " UPDATE UI_" + objectType + "s SET WGS84Longitude = null, WGS84Latitude = null, MapLabelX = 0, MapLabelY = 0, MapLabelVisibility = 1, MapLabelColor = '000000' WHERE " + objectType + "ID = " + objectId.ToString();
			dbMan.ExecuteNonQuery(sQuery);
		}

		/// <summary>
		/// Returns the diagram background file and the two update timestamps for one intersection.
		/// The intersection's UI row is created with defaults the first time it is asked for. A
		/// non-numeric id or a database error leaves null, or whatever was read before the error,
		/// as the result.
		/// </summary>
		[WebMethod(Description = "Get Tile Information for the intersection")]
		public DataTable GetTileInformationForIntersection(string sIntersectionId)
		{
			DataTable result = null;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				string query =
					"SELECT IntersectionBackground, LastUpdate, TileLastUpdate FROM UI_Intersections WHERE IntersectionID = @ID";
				result = dbMan.ExecuteQueryWithPrepare(query);
				// we check if he result is blank. In this case we create a new entry
				if (result != null && result.Rows.Count == 0)
				{
					dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
					// Defaults: background "blank.svg" at offset 0,0, size 1000 by 500, colour
					// "white". This "white" is also Layers_GetBackgroundColor's fallback, and 1000
					// and 500 are what GetIntersectionBounds then returns.
					string insertQuery = 
                        @"
						INSERT INTO UI_Intersections
								([IntersectionID]
								,[IntersectionBackground]
								,[IntersectionBackTop]
								,[IntersectionBackLeft]
								,[IntersectionBackWidth]
								,[IntersectionBackHeight]
								,[BackgroundColor])
							VALUES
								(@ID
								,'blank.svg'
								,0
								,0
								,1000
								,500
								,'white')";
					dbMan.ExecuteNonQueryWithPrepare(insertQuery);

					//refresh the query
					dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
					// The insert's result is not checked. The re-read returns whatever the table
					// now holds, normally the new default row, so callers see defaults rather than
					// an empty table.
					result = dbMan.ExecuteQueryWithPrepare(query);
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Update Bounds for the intersection
		/// </summary>
		[WebMethod(Description = "Update Bounds for the intersection")]
		public bool UpdateIntersectionBounds(string sIntersectionId, string sWidth, string sHeight)
		{

			// Stores diagram bounds for an intersection through a plain SqlConnection on the
			// "OmniaDb" connection string instead of DbManager. AddWithValue binds the three
			// strings as they arrive, so any conversion to the column types happens on the server.
			// A failed conversion throws at execution and is caught.
			SqlConnection dbConn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

			SqlCommand dbCmd;

			dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.Text;
			dbCmd.CommandText = "UPDATE UI_Intersections SET BoundsWidth = @width, BoundsHeight = @height WHERE IntersectionID = @id";
			dbCmd.Parameters.AddWithValue("@width", sWidth);
			dbCmd.Parameters.AddWithValue("@height", sHeight);
			dbCmd.Parameters.AddWithValue("@id", sIntersectionId);


			int iRes = 0;

			try
			{
				dbConn.Open();
				iRes = dbCmd.ExecuteNonQuery();
			}
			catch
			{
				iRes = 0;
			}

			// The connection is closed only if Open got it to the open state.
			if (dbConn.State == ConnectionState.Open)
				dbConn.Close();


			// True only when at least one row changed. An unknown id, a failed conversion or a
			// failed open all give false.
			if (iRes > 0)
				return true;
			else
				return false;
		}



		/// <summary>
		/// Update timestamps for the intersection
		/// </summary>
		[WebMethod(Description = "Update timestamps for the intersection")]
		public bool UpdateIntersectionTimestamps(string sIntersectionId)
		{
			bool result = false;
			// One reading of the web server's local clock is written to both LastUpdate and
			// TileLastUpdate, so the two columns are equal after this call. These are the
			// timestamps GetTileInformationForIntersection returns.
			DateTime newTimestamp = DateTime.Now;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan = new DbManager()
				{
					CommandType = CommandType.Text
				};
				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				dbMan.AddParameter("@Timestamp", newTimestamp, SqlDbType.DateTime);
				string query =
					"UPDATE UI_Intersections SET LastUpdate = @Timestamp, TileLastUpdate = @Timestamp WHERE IntersectionID = @ID";

				result = dbMan.ExecuteNonQueryWithPrepare(query);

			}
			catch
			{
			}

			// False when the id is not an integer, the update throws, or
			// ExecuteNonQueryWithPrepare reports failure.
			return result;
		}



		/// <summary>
		/// Reads IntersectionBackWidth and IntersectionBackHeight, the background size the default
		/// row sets to 1000 by 500. These are not the BoundsWidth and BoundsHeight columns written
		/// by UpdateIntersectionBounds. Returns null on a non-numeric id or an error.
		/// </summary>
		[WebMethod(Description = "Get intersection bounds")]
		public DataTable GetIntersectionBounds(string sIntersectionId)
		{
			DataTable result = null;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan = new DbManager()
				{
					CommandType = CommandType.Text
				};
				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				string query =
					"SELECT IntersectionBackWidth, IntersectionBackHeight FROM UI_Intersections WHERE IntersectionID = @ID";

				result = dbMan.ExecuteQueryWithPrepare(query);

			}
			catch
			{
			}

			return result;
		}


		/// <summary>
		/// Get lamps layer
		/// </summary>
		[WebMethod(Description = "Get lamps layer")]
		public DataTable Layers_GetLamps(string sIntersectionId)
		{
			// Returns the lamps of every controller in the intersection's controller set, with
			// symbol, position, label, signal group and area data. DISTINCT folds rows repeated by
			// the joins, and AreaID is 0 when the lamp's controller has no intersection. Returns
			// null on a non-numeric id or any error.
			DataTable result = null;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				// The subquery builds the controller set: take the intersection's controller c,
				// then every controller l sharing c's RoadsideUnitID. Example: intersection 5 has
				// controller 10 on roadside unit 2, and controller 11 is also on unit 2, so lamps
				// of 10 and 11 are returned. When c has no roadside unit, the join matches nothing
				// and ISNULL keeps c's own id. The detector, IO and controller layers use the same
				// subquery.
				string query =
					@"
			SELECT
			DISTINCT
			L.LampID,
			L.JunctionSymbolID,
			L.JunctionX,
			L.JunctionY,
			L.JunctionSymbolRotation,
			L.SymbolWidth,
			L.SymbolHeight,
			L.LabelX,
			L.LabelY,
			L.LabelVisible,
			S.LinkName,
			SG.ProgressID,
			LM.ControllerID,
			LM.MaintenanceCode,
			SG.ExternalCode,
			SG.Description,
			LM.GUID,
			ISNULL(I.AreaID, 0) AS AreaID
			FROM UI_Lamps L 
			LEFT JOIN UI_Symbols S ON L.JunctionSymbolID = S.SymbolID
			LEFT JOIN Lamps LM ON LM.LampID = L.LampID
			LEFT JOIN Intersections I ON I.ControllerID = LM.ControllerID
			LEFT JOIN SignalGroups SG ON SG.SignalGroupID = LM.SignalGroupID
			WHERE LM.ControllerID IN
				(
					SELECT ISNULL(l.ControllerID,c.ControllerID) as ControllerID 
					FROM Intersections i 
					LEFT JOIN controllers c on c.controllerid = i.controllerid 
					LEFT JOIN
					(
						SELECT * FROM Controllers
					) l
					ON l.RoadsideUnitID = c.RoadsideUnitID
					WHERE i.IntersectionID = @ID
				)";

				result = dbMan.ExecuteQueryWithPrepare(query);

			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Get detectors layer
		/// </summary>
		[WebMethod(Description = "Get detectors layer")]
		public DataTable Layers_GetDetectors(string sIntersectionId)
		{
			// Returns the intersection's detectors with symbol, label, type and latest status. A
			// detector is included when its controller is in the intersection's controller set. It
			// is also included when its detection unit is linked directly to the intersection, so
			// a detector without a controller can still appear.
			DataTable result = null;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				// The status join keeps only the D_DetectorStatus row whose StatusTime equals that
				// detector's newest one. A detector with no status rows gets status id -1 and an
				// empty description. ExternalCode is trimmed on both sides.
				string query =
					@"	
            SELECT
				DISTINCT
				D.DetectorID,
				D.JunctionX,
				D.JunctionY,
                D.JunctionSymbolID,
				D.JunctionSymbolRotation,
				D.SymbolWidth,
				D.SymbolHeight,
                D.LabelX,
                D.LabelY,
                D.LabelVisible,
				S.LinkName,
				DS.ProgressID,
				DS.ControllerID,
                DS.DetectionUnitID,
				LTRIM(RTRIM(DS.ExternalCode)) AS ExternalCode,
				DS.MaintenanceCode,
				DT.Name AS DetectorType,
				isnull(S1.DetectorStatusID,-1) as DetectorStatusID,
				isnull(SL.Description,'') as DetectorStatus,
				ISNULL(I.AreaID, 0) AS AreaID		
				FROM UI_Detectors D 
				LEFT JOIN UI_Symbols S ON D.JunctionSymbolID = S.SymbolID
				LEFT JOIN Detectors DS ON D.DetectorID = DS.DetectorID 
				LEFT JOIN DetectorTypes DT ON DT.DetectorTypeID = DS.DetectorTypeID
				left join D_DetectorStatus S1 on S1.DetectorID = D.DetectorID and 
				S1.StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectorStatus WHERE DetectorID = D.DetectorID ORDER BY StatusTime DESC)
				left join DetectorStatusList SL on SL.DetectorStatusID = S1.DetectorStatusID	
				left join Intersections I ON DS.ControllerID = I.ControllerID				
				WHERE DS.ControllerID IN 
				(
					SELECT ISNULL(l.ControllerID,c.ControllerID) as ControllerID 
					FROM Intersections i 
					LEFT JOIN controllers c on c.controllerid = i.controllerid 
					LEFT JOIN
					(
						SELECT * FROM Controllers
					) l
					ON l.RoadsideUnitID = c.RoadsideUnitID
					WHERE i.IntersectionID = @ID
				)
				OR DS.DetectionUnitID IN (
					SELECT DetectionUnitID FROM DetectionUnits ds inner join Intersections i on 
					ds.IntersectionID = i.IntersectionID 
					WHERE i.IntersectionID = @ID
				)

			";

				result = dbMan.ExecuteQueryWithPrepare(query);

			}
			catch
			{
			}

			return result;
		}


		/// <summary>
		/// Get IOs Layer
		/// </summary>
		[WebMethod(Description = "Get IOs Layer")]
		public DataTable Layers_GetIO(string intersection)
		{
			// Returns the I/O symbols of the intersection's controller set, with columns renamed
			// for the client (X, Y, Rotation, Width, Height, Path). Unlike most readers here, it
			// has no try/catch and binds the intersection string as given, without parsing it or
			// naming a type.
			DbManager dbMan;
			dbMan = new DbManager();
			dbMan.CommandType = CommandType.Text;

			dbMan.AddParameter("@ID", intersection);
			var query =
				@"
            SELECT 
				DISTINCT
	            IOS.IOProgressID AS ProgressID,
                IOS.JunctionSymbolID,
	            IOS.JunctionX AS X,
	            IOS.JunctionY AS Y,
	            IOS.JunctionSymbolRotation AS Rotation,
	            IOS.SymbolWidth AS Width,
	            IOS.SymbolHeight AS Height,
                IOS.ControllerID AS ControllerID,
                IOS.LabelX,
                IOS.LabelY,
                IOS.LabelVisible,
	            S.LinkName AS [Path],
	            S.[Description] AS [Description],
	            OT.[Description] AS ObjDescription,
				ISNULL(I.AreaID, 0) AS AreaID
            FROM UI_IOS IOS
            LEFT JOIN UI_Symbols S ON IOS.JunctionSymbolID = S.SymbolID
            LEFT JOIN ObjectTypes OT ON IOS.Type = OT.ObjectTypeID
			LEFT JOIN Intersections I ON I.ControllerID = IOS.ControllerID
            WHERE IOS.ControllerID IN 
            (
	            SELECT ISNULL(l.ControllerID,c.ControllerID) as ControllerID 
	            FROM Intersections i 
	            LEFT JOIN controllers c on c.controllerid = i.controllerid 
	            LEFT JOIN
	            (
		            SELECT * FROM Controllers
	            ) l
	            ON l.RoadsideUnitID = c.RoadsideUnitID
	            WHERE i.IntersectionID = @ID
            )
        ";

			return dbMan.ExecuteQuery(query);
		}

		/// <summary>
		/// Get Status Color for Layer's features
		/// </summary>
		[WebMethod(Description = "Get Status Color for Layer's features")]
		public DataTable Layers_GetColorStatus()
		{
			// Returns the whole signal-group colour list, ids with names, with no filter and no
			// error handling in this method.
			DbManager dbMan;

			dbMan = new DbManager();
			dbMan.CommandType = CommandType.Text;

			string query =
						@"
            SELECT SignalGroupColorID, Name
                FROM SignalGroupColorList
        ";

			return dbMan.ExecuteQuery(query);
		}



		/// <summary>
		/// Get controllers layer
		/// </summary>
		[WebMethod(Description = "Get controllers layer")]
		public DataTable Layers_GetControllers(string sIntersectionId)
		{
			// Returns the intersection's controllers with symbol, label, descriptions, type,
			// latest status and operating mode, plus alarm and work-on-site counters. Returns null
			// on a non-numeric id or an error.
			DataTable result = null;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				// Each counter is 0 when nothing matches. ActiveAlarms counts alarms with no end
				// time or one still in the future, not blocked and visible. Acknowledge counts the
				// acknowledged subset of those, so it never exceeds ActiveAlarms. ActiveWorkOnSite
				// counts entries whose StartTime-EndTime window contains now. LastWorkOnSiteID is
				// the highest WorkOnSite id regardless of time. Status and op mode default to 0,
				// not -1 as in other layers.
				string query =
					@"	
            SELECT
                DISTINCT
				UC.ControllerID,
				C.GUID,
				UC.JunctionX,
				UC.JunctionY,
				UC.JunctionSymbolRotation,
				UC.SymbolWidth,
				UC.SymbolHeight,
                UC.LabelX,
                UC.LabelY,
                UC.LabelVisible,
				S.LinkName,
				C.ExternalCode,
				C.Description AS ControllerDescription,
				I.Description AS IntersectionDescription,
				CT.Name AS ControllerType,
				I.AreaID,
				isnull(S1.ControllerStatusID,0) as ControllerStatusID,
				isnull(SL.Description,'') as  ControllerStatus,

				isnull(S1.ControllerOpModeID,0) as ControllerOpModeID,
				isnull(SL2.Description,'') as  ControllerOpMode,
                UC.JunctionSymbolID,
				ISNULL(CX.ActiveAlarms,0) as ActiveAlarms,
				ISNULL(CD.ActiveWorkOnSite,0) as ActiveWorkOnSite,
	            ISNULL(CF.LastWorkOnSiteID,0) as LastWorkOnSiteID,
				ISNULL(CACK.ActiveAlarmsWithAcknowledge,0) as Acknowledge

				FROM UI_Controllers UC LEFT JOIN UI_Symbols S ON UC.JunctionSymbolID = S.SymbolID
				LEFT JOIN Controllers C ON UC.ControllerID = C.ControllerID
				LEFT JOIN ControllerTypes CT ON C.ControllerTypeID = CT.ControllerTypeID

				left join D_ControllerStatus S1 on S1.ControllerID = C.ControllerID and 
				S1.StatusTime = (SELECT TOP 1 StatusTime FROM D_ControllerStatus WHERE ControllerID = C.ControllerID ORDER BY StatusTime DESC)
				left join ControllerStatusList SL on SL.ControllerStatusID = S1.ControllerStatusID	
				left join ControllerOpModeList SL2 on SL2.ControllerOpModeID = S1.ControllerOpModeID	
				
				LEFT JOIN Intersections I ON I.ControllerID = UC.ControllerID

			left join UI_Intersections UI on I.IntersectionID = UI.IntersectionID
			
			left join (
				select ControllerID, count(1) as ActiveAlarms from (
					select ControllerID from D_ControllerAlarms CCA
					inner join ControllerErrors CCE
					on CCE.ControllerErrorID = CCA.ControllerErrorID
					where (CCA.AlarmEndTime is null OR CCA.AlarmEndTime > getdate()) and CCA.Blocked = 0 and Visible = 1 -- and Acknowledged = 0
				) CA 
				group by ControllerID
			) CX on CX.ControllerID = C.ControllerID

			left join (
				select ControllerID, count(1) as ActiveAlarmsWithAcknowledge from (
					select ControllerID from D_ControllerAlarms CCA
					inner join ControllerErrors CCE
					on CCE.ControllerErrorID = CCA.ControllerErrorID
					where (CCA.AlarmEndTime is null OR CCA.AlarmEndTime > getdate()) and CCA.Blocked = 0 and Visible = 1 and Acknowledged = 1
				) CA 
				group by ControllerID
			) CACK on CACK.ControllerID = C.ControllerID
			
			left join (
				select ControllerID, count(1) as ActiveWorkOnSite from (
					select ControllerID from WorkOnSite
                    where [StartTime] <= GetDate() and GetDate() <= [EndTime] 
				) CC
				group by ControllerID

			) CD on CD.ControllerID = C.ControllerID

            left join (
		        select max(WorkOnSiteID) as LastWorkOnSiteID,ControllerID from (
			        select WorkOnSiteID,ControllerID from WorkOnSite
                    --where [StartTime] <= GetDate() and GetDate() <= [EndTime] 
		        ) CG
		        group by ControllerID

	        ) CF on CF.ControllerID = C.ControllerID

				WHERE UC.ControllerID IN
				(
					SELECT ISNULL(l.ControllerID,c.ControllerID) as ControllerID 
					FROM Intersections i 
					LEFT JOIN controllers c on c.controllerid = i.controllerid 
					LEFT JOIN
					(
						SELECT * FROM Controllers
					) l
					ON l.RoadsideUnitID = c.RoadsideUnitID
					WHERE i.IntersectionID = @ID
				) 				           
            ";

				result = dbMan.ExecuteQueryWithPrepare(query);

			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Get roadside units layer
		/// </summary>
		[WebMethod(Description = "Get roadside units layer")]
		public DataTable Layers_GetRoadsideUnits(string sIntersectionId)
		{
			// Returns the roadside units reached through this intersection's controller. The inner
			// joins drop any roadside unit not wired to such a controller, and the controller-set
			// subquery is not used. A unit without status rows gets status id -1 and an empty
			// description.
			DataTable result = null;

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				string query =
					@"
			SELECT
			R.GUID,
			I.AreaID,
			UR.RoadsideUnitID,
			UR.JunctionSymbolID,
			UR.JunctionX,
			UR.JunctionY,
			UR.JunctionSymbolRotation,
			UR.SymbolWidth,
			UR.SymbolHeight,
			UR.LabelX,
			UR.LabelY,
			UR.LabelVisible,
			S.LinkName,
			R.ExternalCode,
			RT.Name AS RoadsideUnitType,
			isnull(S1.RoadsideUnitStatusID,-1) as RoadsideUnitStatusID,
			isnull(SL.Description,'') as RoadsideUnitStatus	
			FROM UI_RoadsideUnits UR
			INNER JOIN Controllers C ON C.RoadsideUnitID = UR.RoadsideUnitID
			INNER JOIN Intersections I ON I.ControllerID = C.ControllerID
			LEFT JOIN UI_Symbols S ON UR.JunctionSymbolID = S.SymbolID
			LEFT JOIN RoadsideUnits R ON R.RoadsideUnitID = UR.RoadsideUnitID
			LEFT JOIN RoadsideUnitTypes RT ON RT.RoadsideUnitTypeID = R.RoadsideUnitTypeID
			left join D_RoadsideUnitStatus S1 on S1.RoadsideUnitID = R.RoadsideUnitID and 
			S1.StatusTime = (SELECT TOP 1 StatusTime FROM D_RoadsideUnitStatus WHERE RoadsideUnitID = R.RoadsideUnitID ORDER BY StatusTime DESC)
			left join RoadsideUnitStatusList SL on SL.RoadsideUnitStatusID = S1.RoadsideUnitStatusID	
			WHERE I.IntersectionID = @ID	
			";

				result = dbMan.ExecuteQueryWithPrepare(query);

			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Gets Area ID for controller
		/// </summary>
		[WebMethod(Description = "Get controller area ID")]
		public int GetControllerAreaID(string sControllerID)
		{
            // -1 means "unknown". It is returned for a non-numeric id, a controller with no
            // intersection, a NULL AreaID, or any error. When several intersections share the
            // controller, the first row returned is used.
            int result = -1;

			try
			{
				int ControllerID = int.Parse(sControllerID);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", ControllerID, SqlDbType.Int);
				string query =
					"SELECT AreaID FROM Intersections WHERE ControllerID = @ID";

				DataTable dtbl = dbMan.ExecuteQueryWithPrepare(query);
				if (dtbl != null && dtbl.Rows.Count > 0)
				{
					DataRow rw = dtbl.Rows[0];
                    if (rw["AreaID"] != DBNull.Value)
                    {
                        // The unboxing cast needs the column to arrive as an int. Any other type
                        // throws, and the catch leaves -1.
                        result = (int)rw["AreaID"];
                    }
				}
            }
			catch
			{
			}

			return result;
		}


		/// <summary>
		/// Gets background color for an intersection
		/// </summary>
		[WebMethod(Description = "Get background color for an intersection")]
		public string Layers_GetBackgroundColor(string sIntersectionId)
		{
			// "white" is both the fallback and the colour GetTileInformationForIntersection gives
			// a new row, so an intersection without a stored colour looks like a fresh one. A
			// non-numeric id or an error also returns "white".
			string result = "white";

			try
			{
				int IntersectionID = int.Parse(sIntersectionId);
				DbManager dbMan;
				dbMan = new DbManager();
				dbMan.CommandType = CommandType.Text;

				dbMan.AddParameter("@ID", IntersectionID, SqlDbType.Int);
				string query =
					"SELECT BackgroundColor FROM UI_Intersections WHERE IntersectionID = @ID";

				DataTable dtbl = dbMan.ExecuteQueryWithPrepare(query);
				if (dtbl != null && dtbl.Rows.Count > 0)
				{
					DataRow rw = dtbl.Rows[0];
					if (rw["BackgroundColor"] != DBNull.Value)
					{
						result = rw["BackgroundColor"].ToString();
					}
				}
			}
			catch
			{
			}

			return result;
		}

		#endregion

	}

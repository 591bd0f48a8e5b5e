/*
 * Exposes ASMX web methods on the WS_Topology2 partial class that read and write traffic topology
 * data in SQL through DbManager. The data covers symbols, intersection GUIDs, lamps, I/O points,
 * detection units, alarms, areas, cameras, a network layer and scheduler tasks. Each method builds
 * its own DbManager, binds named parameters and runs one or more SQL commands, mostly returning
 * the raw DataTable or one value taken from its first row. Lamps, I/O points and detection units
 * have a UI_ table holding their map placement. AddLamp creates that row with zeroed values, the
 * Set...Position methods later fill it in, and SetIOPosition creates the I/O row on demand before
 * updating it. Nothing is kept between calls except what is written to the database.
 */
using System.ComponentModel;
using System.Data;
using System.Web.Services;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Configuration;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using Newtonsoft.Json.Linq;
using System.Configuration;
using System.Drawing.Imaging;
using System.Web;



    /// <summary>
    /// Summary description for WS_Topology2
    /// </summary>
    public partial class WS_Topology2 : WS_Topology
    {
        /// <summary>
        /// Returns EmergencyRouteID, LocatingSegmentID and Description from EmergencyRoutes for
        /// rows whose EmergencyRouteID equals the sectorId argument. The value is bound as a typed
        /// Int parameter, and the DataTable comes back untouched.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable WGetSegments(int sectorId)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@SectorID", sectorId, SqlDbType.Int);
            string command = @"
			SELECT
			EmergencyRouteID,
			LocatingSegmentID,
			Description
			FROM
			EmergencyRoutes
			WHERE EmergencyRouteID = @SectorID
        ";

            return dbMng.ExecuteQueryWithPrepare(command);
        }
        #region Parametrizzation
        /// <summary>
        /// Lists the visible symbols (Visible = 1) for one object type, sorted by the symbol
        /// Description. Each row is joined to ObjectTypes, so it also carries the type's
        /// description as ObjectDescription. The inner join drops any symbol whose ObjectTypeID has
        /// no ObjectTypes row. The parameter is added without an explicit SqlDbType, unlike most
        /// methods here.
        /// </summary>
        [WebMethod(Description = "Get Symbols for Object Selector")]
        public DataTable GetUISimbols(int ObjectTypeID)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@ObjectTypeID", ObjectTypeID);

            string command = @"SELECT 
                        UIS.SymbolID AS SymbolID,
                        UIS.LinkName AS LinkName,
                        UIS.SymbolType AS SymbolType,
                        UIS.[Description] AS [Description],
                        UIS.Width AS Width,
                        UIS.Height AS Height,
                        UIS.Resizable AS Resizable,
                        UIS.CanRotate AS CanRotate,
                        UIS.ObjectTypeID AS ObjectTypeID,
                        OT.[Description] AS ObjectDescription
                      FROM UI_Symbols UIS
                      INNER JOIN ObjectTypes OT
                      ON UIS.ObjectTypeID = OT.ObjectTypeID
                      WHERE UIS.ObjectTypeID = @ObjectTypeID
                        AND UIS.Visible = 1
                        ORDER BY [Description]";

            return dbMng.ExecuteQuery(command);
        }

        /// <summary>
        /// Reads the GUID column of one intersection. When the query yields no table or no row, the
        /// freshly constructed Guid is returned as it is, so callers get the default value rather
        /// than an error. If the stored GUID is NULL, the (Guid) cast throws.
        /// </summary>
        [WebMethod(Description = "")]
        public Guid GetGuidForIntersection(int intersectionId)
        {
            Guid guid = new Guid();
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@IntersectionID", intersectionId);

            string command = "select GUID from Intersections where IntersectionID = @IntersectionID";

            DataTable dataTable = dbMng.ExecuteQuery(command);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                guid = (Guid)dataTable.Rows[0]["GUID"];
            }

            return guid;
        }

        /// <summary>
        /// Maps a controller GUID to its integer ControllerID and returns -1 when no Controllers
        /// row has that GUID. If several rows share the GUID, only the first one is read. The (int)
        /// cast needs a non-null int in the column.
        /// </summary>
        [WebMethod(Description = "")]
        public int GetControllerIDForController(Guid guid)
        {
            int itemID = -1;
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@GUID", guid);

            string command = "select ControllerID from Controllers where GUID = @GUID";

            DataTable dataTable = dbMng.ExecuteQuery(command);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                itemID = (int)dataTable.Rows[0]["ControllerID"];
            }

            return itemID;
        }

        /// <summary>
        /// Same lookup pattern against Lamps: -1 means no lamp has this GUID. The Rows.Count != 0
        /// test behaves like the &gt; 0 used elsewhere, since a count is never negative.
        /// </summary>
        [WebMethod(Description = "")]
        public int GetLampIDForLamp(Guid guid)
        {
            int itemID = -1;
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@GUID", guid);

            string command = "select LampID from Lamps where GUID = @GUID";

            DataTable dataTable = dbMng.ExecuteQuery(command);
            if (dataTable != null && dataTable.Rows.Count != 0)
            {
                itemID = (int)dataTable.Rows[0]["LampID"];
            }

            return itemID;
        }

        /// <summary>
        /// Returns the DetectorID for a GUID, or -1 when no detector matches. This lets a client
        /// that only holds the GUID reach the integer key that methods such as
        /// GetDetectionUnitExternalCode take.
        /// </summary>
        [WebMethod(Description = "")]
        public int GetDetectorIDForDetector(Guid guid)
        {
            int itemID = -1;
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@GUID", guid);

            string command = "select DetectorID from Detectors where GUID = @GUID";

            DataTable dataTable = dbMng.ExecuteQuery(command);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                itemID = (int)dataTable.Rows[0]["DetectorID"];
            }

            return itemID;
        }

        /// <summary>
        /// Returns the RoadsideUnitID whose GUID matches, or -1 when there is none; only the first
        /// row is read.
        /// </summary>
        [WebMethod(Description = "")]
        public int GetRoadsideUnitIDForRoadsideUnit(Guid guid)
        {
            int itemID = -1;
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@GUID", guid);

            string command = "select RoadsideUnitID from RoadsideUnits where GUID = @GUID";

            DataTable dataTable = dbMng.ExecuteQuery(command);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                itemID = (int)dataTable.Rows[0]["RoadsideUnitID"];
            }

            return itemID;
        }

        /// <summary>
        /// Creates a lamp for the signal group with the given progress number on a controller, adds
        /// its UI_Lamps row, and returns the new Lamps row. The LampId is computed by a separate
        /// query before the insert as the highest existing LampId plus one. For example, with lamps
        /// 1 to 41 present the new lamp gets 42.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable AddLamp(int controllerId, int SignalGroupProgressId, string maintenanceCode)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            //calcola max + 1
            int lampId = -1;

            string command = "SELECT isnull(max(LampId) + 1, 1) AS LampId from Lamps";
            // This query runs before any parameter is bound to dbMng. On an empty Lamps table
            // max() is NULL and ISNULL turns the result into 1. Convert.ToInt32 accepts whatever
            // numeric type the server returns for the computed column.
            lampId = Convert.ToInt32(dbMng.ExecuteQuery(command).Rows[0]["LampId"]);

            dbMng.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbMng.AddParameter("@SignalGroupProgressID", SignalGroupProgressId, SqlDbType.Int);
            dbMng.AddParameter("@LampID", lampId, SqlDbType.Int);
            // A null maintenance code is stored as an empty string instead of NULL.
            dbMng.AddParameter("@MaintenanceCode", maintenanceCode ?? string.Empty);

            // The batch first looks up the SignalGroupID that matches the controller and progress
            // number. If no signal group matches, the variable stays NULL and the lamp is inserted
            // with a NULL SignalGroupID; more than one match makes the SET fail. The UI_Lamps row
            // gets zero position, symbol, rotation and size, as placeholders that SetLampPosition
            // overwrites once the lamp is placed on the map.
            command = @"

        DECLARE @SignalGroupID AS INT
        SET @SignalGroupID = (select SignalGroupID FROM SignalGroups WHERE ControllerID = @ControllerID AND ProgressID = @SignalGroupProgressID)

        insert into Lamps (
            LampId, 
            SignalGroupID, 
            MaintenanceCode, 
            ControllerID
        ) 
        values(
            @LampID, 
            @SignalGroupID, 
            @MaintenanceCode, 
            @ControllerID
        )

        INSERT INTO UI_Lamps (LampID,
	        JunctionX,
	        JunctionY,
	        JunctionSymbolID,
	        JunctionSymbolRotation,
	        SymbolWidth,SymbolHeight
        ) 
        VALUES(
            @LampID,
            0,
            0,
            0,
            0,
            0,
            0
        )
        ";

            dbMng.ExecuteNonQueryWithPrepare(command);

            // Reads the inserted row back, including a GUID column that the insert never supplies.
            // lampId is the int computed above, so it is concatenated into the text instead of
            // being bound.
            command = @"
            SELECT LampId, SignalGroupID, MaintenanceCode, ControllerID, GUID FROM Lamps WHERE LampId = " + lampId;
            return dbMng.ExecuteQuery(command);
        }

        /// <summary>
        /// Deletes a lamp by id in a single batch, removing its UI_Lamps row before its Lamps row.
        /// An id that does not exist deletes nothing.
        /// </summary>
        [WebMethod(Description = "")]
        public bool RemoveLamp(int Id)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@ID", Id, SqlDbType.Int);

            string command = @"
            --DECLARE @SignalGroupID AS INT
            --SET @SignalGroupID = (select SignalGroupID FROM SignalGroups WHERE ControllerID = @ControllerID AND ProgressID = @SignalGroupProgressID)

            --DECLARE @LampID AS INT
            --SET @LampID = (SELECT LampID FROM Lamps WHERE SignalGroupID = @SignalGroupID AND ControllerID = @ControllerID)

            DELETE FROM UI_Lamps WHERE LampID = @ID
            DELETE FROM Lamps WHERE LampID = @ID
        ";

            return dbMng.ExecuteNonQueryWithPrepare(command);
        }

        /// <summary>
        /// Inserts the UI_IOS row for an I/O point identified by controller and progress number,
        /// with width and height set to 0. The type string picks the stored Type: exactly "input"
        /// gives 13, and any other value gives 14, including null or "Input", since the comparison
        /// is case-sensitive.
        /// </summary>
        [WebMethod(Description = "")]
        public bool AddIO(int controllerId, int progressId, string type)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbMng.AddParameter("@ProgressID", progressId, SqlDbType.Int);
            dbMng.AddParameter("@ObjectTypeID", type == "input" ? 13 : 14, SqlDbType.Int);

            string command = "insert into UI_IOS (ControllerID, IOProgressID, Type, SymbolWidth, SymbolHeight) values (@ControllerID, @ProgressID, @ObjectTypeID, 0, 0)";

            return dbMng.ExecuteNonQueryWithPrepare(command);
        }

        /// <summary>
        /// Deletes the UI_IOS row that matches controller, progress number and the same 13/14
        /// mapping as AddIO. A different type string still finds the row as long as it maps to the
        /// same code.
        /// </summary>
        [WebMethod(Description = "")]
        public bool RemoveIO(int controllerId, int progressId, string type)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbMng.AddParameter("@ProgressID", progressId, SqlDbType.Int);
            dbMng.AddParameter("@ObjectTypeID", type == "input" ? 13 : 14, SqlDbType.Int);

            string command = "delete from UI_IOS  where ControllerID = @ControllerID and IOProgressID = @ProgressID and Type = @ObjectTypeID";

            return dbMng.ExecuteNonQueryWithPrepare(command);
        }

        /// <summary>
        /// Overwrites the map placement of one lamp in UI_Lamps: position, symbol, rotation, size,
        /// label position and label visibility. It only updates, so it depends on the row AddLamp
        /// created; for a lamp with no UI_Lamps row nothing changes.
        /// </summary>
        [WebMethod(Description = "")]
        public bool SetLampPosition(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@ObjectId", objectId, SqlDbType.Int);
            dbMng.AddParameter("@ObjectTypeID", 9, SqlDbType.Int);
            dbMng.AddParameter("@JunctionX", X, SqlDbType.Float);
            dbMng.AddParameter("@JunctionY", Y, SqlDbType.Float);
            dbMng.AddParameter("@JunctionSymbolID", SymbolID, SqlDbType.Int);
            dbMng.AddParameter("@JunctionSymbolRotation", Angle, SqlDbType.Int);
            dbMng.AddParameter("@SymbolWidth", Width, SqlDbType.Int);
            dbMng.AddParameter("@SymbolHeight", Height, SqlDbType.Int);
            dbMng.AddParameter("@labelX", labelX, SqlDbType.Float);
            dbMng.AddParameter("@labelY", labelY, SqlDbType.Float);
            dbMng.AddParameter("@labelVisible", labelVisible, SqlDbType.Bit);

            string command = @"
            UPDATE UI_Lamps 
            SET 
                JunctionX = @JunctionX,
                JunctionY = @JunctionY,
                JunctionSymbolID = @JunctionSymbolID,
                JunctionSymbolRotation = @JunctionSymbolRotation,
                SymbolWidth = @SymbolWidth,
                SymbolHeight = @SymbolHeight,
                LabelX = @labelX,
                LabelY = @labelY,
                LabelVisible = @labelVisible 
            WHERE LampID = @ObjectId
        ";
            return dbMng.ExecuteNonQueryWithPrepare(command);
        }

        /// <summary>
        /// Upserts the placement of an I/O point. It counts the matching UI_IOS rows, calls AddIO
        /// to create the row when the count is 0, and then runs the UPDATE with the position
        /// values. The existence check, the insert and the update are separate commands, and AddIO
        /// uses its own DbManager. If the count query returns no table, nothing is written and
        /// false is returned; otherwise the method returns the result of the UPDATE.
        /// </summary>
        [WebMethod(Description = "")]
        public bool SetIOPosition(int controllerId, int progressId, string type, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool lavelVisible)
        {
            bool retValue = false;
            DbManager dbMng = new DbManager();
            dbMng.CommandType = CommandType.Text;

            dbMng.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbMng.AddParameter("@ProgressID", progressId, SqlDbType.Int);
            dbMng.AddParameter("@ObjectTypeID", type == "input" ? 13 : 14, SqlDbType.Int);

            string command = "select count(1) as counter from UI_IOS where ControllerID = @ControllerID and IOProgressID = @ProgressID and Type = @ObjectTypeID";
            DataTable dataTable = dbMng.ExecuteQueryWithPrepare(command);

            if (dataTable != null)
            {
                // count(1) always yields exactly one row, so Rows[0] exists whenever the table
                // does.
                if ((int)dataTable.Rows[0]["counter"] == 0)
                {
                    this.AddIO(controllerId, progressId, type);
                }

                dbMng.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
                dbMng.AddParameter("@ProgressID", progressId, SqlDbType.Int);
                dbMng.AddParameter("@ObjectTypeID", type == "input" ? 13 : 14, SqlDbType.Int);
                dbMng.AddParameter("@JunctionX", X, SqlDbType.Float);
                dbMng.AddParameter("@JunctionY", Y, SqlDbType.Float);
                dbMng.AddParameter("@JunctionSymbolID", SymbolID, SqlDbType.Int);
                dbMng.AddParameter("@JunctionSymbolRotation", Angle, SqlDbType.Int);
                dbMng.AddParameter("@SymbolWidth", Width, SqlDbType.Int);
                dbMng.AddParameter("@SymbolHeight", Height, SqlDbType.Int);
                dbMng.AddParameter("@labelX", labelX, SqlDbType.Float);
                dbMng.AddParameter("@labelY", labelY, SqlDbType.Float);
                dbMng.AddParameter("@labelVisible", lavelVisible, SqlDbType.Bit);

                command = @"
                update UI_IOS set JunctionX = @JunctionX, JunctionY = @JunctionY, JunctionSymbolID = @JunctionSymbolID, JunctionSymbolRotation = @JunctionSymbolRotation, SymbolWidth = @SymbolWidth, SymbolHeight = @SymbolHeight, LabelX = @labelX, LabelY = @labelY, LabelVisible = @labelVisible
                where ControllerID = @ControllerID and IOProgressID = @ProgressID and Type = @ObjectTypeID
            ";

                retValue = dbMng.ExecuteNonQueryWithPrepare(command);
            }
            return retValue;
        }
        #endregion

        #region TLCWatcher
        /// <summary>
        /// Returns a one-row table whose column Count holds the number of Controllers rows. Nothing
        /// is filtered, so deleted or hidden controllers are counted too.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable WGetNumberOfControllers()
        {
            DbManager dbMng = new DbManager();
            dbMng.CommandType = CommandType.Text;

            string command =  @"select count(1) as 'Count' from Controllers";
            return dbMng.ExecuteQueryWithPrepare(command);
        }

        /// <summary>
        /// Counts the alarms that are still open. An alarm is open when AlarmEndTime is NULL or
        /// later than the database server's current time, so a future end time keeps the alarm
        /// counted until that time passes.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable WGetNumberOfControllersAlarms()
        {
            DbManager dbMng = new DbManager();
            dbMng.CommandType = CommandType.Text;

            string command = @"select count(1) as 'Count' from D_ControllerAlarms where (AlarmEndTime is null OR AlarmEndTime > getdate())";
            return dbMng.ExecuteQueryWithPrepare(command);
        }

        /// <summary>
        /// Lists the open alarms of one controller, using the same NULL-or-future end time rule as
        /// the count, with newest AlarmTime first. Each alarm takes its Description from
        /// ControllerErrors, and the inner join drops any alarm whose ControllerErrorID has no
        /// matching error row.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable WGetAlarmsForController(int controllerId)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@ControllerID", controllerId, SqlDbType.Int);

            string command = @"
		  select AlarmTime, Description from D_ControllerAlarms A
		  inner join ControllerErrors AA on A.ControllerErrorID = AA.ControllerErrorID
		  where A.ControllerID = @ControllerID
		  and (AlarmEndTime is null OR AlarmEndTime > getdate())
		  order by AlarmTime desc		
		";

            return dbMng.ExecuteQueryWithPrepare(command);
        }

        #endregion

        #region Area & Camera & DataMart



        /// <summary>
        /// Returns the area ids produced by the GetChildsAreaID table function for the given area;
        /// DISTINCT removes duplicate ids.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable WGetChildsArea(int areaid)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@AreaID", areaid, SqlDbType.Int);

            string command = "SELECT DISTINCT AreaID FROM GetChildsAreaID(@AreaID)";

            return dbMng.ExecuteQueryWithPrepare(command);
        }

        /// <summary>
        /// Returns the listed columns of one camera. CameraID is used only in the filter and is not
        /// among the selected columns.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable WGetCamera(int cameraid)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@CameraID", cameraid, SqlDbType.Int);

            string command = @"SELECT [SubSystemID],[Description],[ExternalCode],[GuiID],[CameraTypeID],[ObjectPriorityID],[IP],[Url],[Height],[Ptz],[AreaID],
					[Visible],[Deleted],[LastUpdate],[GUID] FROM [Cameras] WHERE CameraID = @CameraID";

            return dbMng.ExecuteQueryWithPrepare(command);
        }

        #endregion


        #region DetectionUnits


        /// <summary>
        /// Collects the IntersectionID of every DetectionUnits row with this id into an array. When
        /// there are no rows, or the table is null, the result is an empty array, not null. A NULL
        /// IntersectionID would make the (int) cast throw.
        /// </summary>
        [WebMethod(Description = "Returns the id of any intersections controlled by a Detection Unit")]
        public int[] GetIntersectionsFromDetectionUnit(int detectionUnitId)
        {
            List<int> intersections = new List<int>();

            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@DetectionUnitId", detectionUnitId, SqlDbType.Int);

            string command = @"SELECT IntersectionID FROM DetectionUnits WHERE DetectionUnitID = @DetectionUnitId";

            DataTable dataTable = dbMng.ExecuteQueryWithPrepare(command);
            if (dataTable != null)
            {
                foreach (DataRow r in dataTable.Rows)
                {
                    intersections.Add((int)r["IntersectionID"]);
                }
            }

            return intersections.ToArray();
        }


        /// <summary>
        /// Builds the detection-unit map layer for one intersection. The id arrives as a string and
        /// is parsed inside the try block. A non-numeric value is therefore swallowed like any
        /// database error, and the method returns null.
        /// </summary>
        [WebMethod(Description = "Get detectionUnits layer")]
        public DataTable Layers_GetDetectionUnits(string sIntersectionId)
        {
            DataTable retValue = null;
            try
            {
                int intersectionId = int.Parse(sIntersectionId);
                DbManager dbMng = new DbManager()
                {
                    CommandType = CommandType.Text
                };
                dbMng.AddParameter("@ID", intersectionId, SqlDbType.Int);
                // Each UI_DetectionUnits row is joined to its symbol, unit, unit type, latest
                // status and intersection. The status join keeps only the row whose StatusTime is
                // the newest for that unit. A unit with no status gets DetectionUnitStatusID -1
                // and an empty status text. DetectionUnits is left-joined, but the WHERE on
                // DS.IntersectionID still drops UI rows with no unit, and rows without a symbol
                // are excluded as well. ExternalCode is trimmed on both sides, and AreaID defaults
                // to 0.
                string query = @"	
				SELECT
				DS.GUID,
				D.DetectionUnitID,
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
				LTRIM(RTRIM(DS.ExternalCode)) AS ExternalCode,
				DT.Name AS DetectionUnitType,
				isnull(S1.DetectionUnitStatusID,-1) as DetectionUnitStatusID,
				isnull(SL.Description,'') as DetectionUnitStatus,
				ISNULL(I.AreaID, 0) AS AreaID
				FROM UI_DetectionUnits D 
				LEFT JOIN UI_Symbols S ON D.JunctionSymbolID = S.SymbolID
				LEFT JOIN DetectionUnits DS ON D.DetectionUnitID = DS.DetectionUnitID 
				LEFT JOIN DetectionUnitTypes DT ON DT.DetectionUnitTypeID = DS.DetectionUnitTypeID
				left join D_DetectionUnitStatus S1 on S1.DetectionUnitID = D.DetectionUnitID and 
				S1.StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectionUnitStatus WHERE DetectionUnitID = D.DetectionUnitID ORDER BY StatusTime DESC)
				left join DetectionUnitStatusList SL on SL.DetectionUnitStatusID = S1.DetectionUnitStatusID
				LEFT JOIN Intersections I ON I.IntersectionID = DS.IntersectionID
				WHERE DS.IntersectionID = @ID AND D.JunctionSymbolID IS NOT NULL
			";
                retValue = dbMng.ExecuteQueryWithPrepare(query);
            }
            catch
            { }
            return retValue;
        }

        /// <summary>
        /// Maps a detection unit GUID to its DetectionUnitID, or -1 when no unit matches.
        /// </summary>
        [WebMethod(Description = "")]
        public int GetDetectionUnitIDForDetectionUnit(Guid guid)
        {
            int retValue = -1;
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("@GUID", guid);

            string command = "select DetectionUnitID from DetectionUnits where GUID = @GUID";

            DataTable dataTable = dbMng.ExecuteQuery(command);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                retValue = (int)dataTable.Rows[0]["DetectionUnitID"];
            }

            return retValue;
        }

        /// <summary>
        /// Updates the placement of one detection unit in UI_DetectionUnits, following the same
        /// pattern as SetLampPosition. Only an existing row is changed; no row is inserted here.
        /// </summary>
        [WebMethod(Description = "")]
        public bool SetDetectionUnitPosition(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@ObjectId", objectId, SqlDbType.Int);
            dbMng.AddParameter("@ObjectTypeID", 9, SqlDbType.Int);
            dbMng.AddParameter("@JunctionX", X, SqlDbType.Float);
            dbMng.AddParameter("@JunctionY", Y, SqlDbType.Float);
            dbMng.AddParameter("@JunctionSymbolID", SymbolID, SqlDbType.Int);
            dbMng.AddParameter("@JunctionSymbolRotation", Angle, SqlDbType.Int);
            dbMng.AddParameter("@SymbolWidth", Width, SqlDbType.Int);
            dbMng.AddParameter("@SymbolHeight", Height, SqlDbType.Int);
            dbMng.AddParameter("@labelX", labelX, SqlDbType.Int);
            dbMng.AddParameter("@labelY", labelY, SqlDbType.Int);
            dbMng.AddParameter("@labelVisible", labelVisible, SqlDbType.Bit);

            string command = @"
            UPDATE UI_DetectionUnits 
            SET 
                JunctionX = @JunctionX,
                JunctionY = @JunctionY,
                JunctionSymbolID = @JunctionSymbolID,
                JunctionSymbolRotation = @JunctionSymbolRotation,
                SymbolWidth = @SymbolWidth,
                SymbolHeight = @SymbolHeight,
                LabelX = @labelX,
                LabelY = @labelY,
                LabelVisible = @labelVisible 
            WHERE DetectionUnitID = @ObjectId
        ";

            return dbMng.ExecuteNonQueryWithPrepare(command);
        }

        /// <summary>
        /// Finds the external code of the detection unit that owns a detector, going from Detectors
        /// to DetectionUnits. It returns an empty string when the detector is unknown, has no unit,
        /// or the code is NULL. Unlike the layer query, the value is not trimmed.
        /// </summary>
        [WebMethod(Description = "")]
        public string GetDetectionUnitExternalCode(int detectorid)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@detectorID", detectorid, SqlDbType.Int);

            string command = @"  SELECT DU.ExternalCode AS ExternalCode 
                            FROM DetectionUnits DU 
                          INNER JOIN Detectors D ON DU.DetectionUnitID = D.DetectionUnitID
                          WHERE D.DetectorID = @detectorID";
            DataTable dataTable = dbMng.ExecuteQueryWithPrepare(command);
            string retvalue = string.Empty;
            if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Rows[0]["ExternalCode"] != DBNull.Value)
            {
                retvalue = dataTable.Rows[0]["ExternalCode"].ToString();
            }
            return retvalue;
        }

        /// <summary>
        /// Returns true only when the intersection exists and its ControllerID is not NULL. An
        /// unknown intersection and one without a controller both give false.
        /// </summary>
        [WebMethod(Description = "")]
        public bool GetIfIntersectionHasController(int intersectionID)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };

            dbMng.AddParameter("@intersectionID", intersectionID, SqlDbType.Int);

            string command = @"  SELECT ControllerID FROM Intersections
                            where IntersectionID = @intersectionID";
            DataTable dataTable = dbMng.ExecuteQueryWithPrepare(command);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                if (dataTable.Rows[0]["ControllerID"] == DBNull.Value)
                {
                    return false;
                }
                return true;
            }
            return false;
        }


        #endregion


        #region Network based systems


        [WebMethod(Description = "Get Network layer")]
        public DataTable Layers_GetNetwork()
        {
            DataTable retValue = null;
            // This layer reads from the "GartatroDb" connection string, not the default database.
            // Any failure in the query returns null.
            string connString = ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
            // The connection string is resolved before the try block, so a missing configuration
            // entry throws to the caller instead of producing null.
            try
            {
                DbManager dbMng = new DbManager(connString);
                dbMng.CommandType = CommandType.Text;

                // Returns every column of S_ARC with no filter, so the shape of the layer follows
                // that table.
                string query = @"	
				SELECT  * FROM S_ARC
			";
                retValue = dbMng.ExecuteQueryWithPrepare(query);
            }
            catch
            { }
            return retValue;
        }


        #endregion


        #region ABM_Scheduler
        /// <summary>
        /// Sends a scheduled task to the InsertSchedulerTaskExt command. No CommandType is set
        /// here, so the name runs with DbManager's default command type, while the other methods
        /// switch to Text. Optional values become DBNull: the four nullable date and time arguments
        /// when they are null, and LogID as described below. The description, the day-of-week
        /// string and the user id are passed as given.
        /// </summary>
        [WebMethod(Description = "Insert a Scheduled Task (Extended)")]
        public bool InsertSchedulerTaskExt(int ControllerID, string ScheduleDescription, int LogID, int taskId,
                                            DateTime? StartValidityDate, DateTime? EndValidityDate, int UserID,
                                            DateTime? StartValidityTime, DateTime? EndValidityTime, string ValidityDayOfWeek)
        {
            DbManager dbMng = new DbManager();
            dbMng.AddParameter("@ControllerID", ControllerID);
            dbMng.AddParameter("@ScheduleDescription", ScheduleDescription);
            dbMng.AddParameter("@TaskID", taskId);
            // A LogID of 0 or below means no log, and it is stored as NULL.
            if (LogID > 0)
            {
                dbMng.AddParameter("@LogID", LogID);
            }
            else
            {
                dbMng.AddParameter("@LogID", DBNull.Value);
            }
            // Each nullable date or time argument is passed as its value when it has one and as
            // DBNull when it is null.
            if (StartValidityDate != null)
            {
                dbMng.AddParameter("@StartValidityDate", StartValidityDate);
            }
            else
            {
                dbMng.AddParameter("@StartValidityDate", DBNull.Value);
            }
            if (EndValidityDate != null)
            {
                dbMng.AddParameter("@EndValidityDate", EndValidityDate);
            }
            else
            {
                dbMng.AddParameter("@EndValidityDate", DBNull.Value);
            }
            if (StartValidityTime != null)
            {
                dbMng.AddParameter("@StartValidityTime", StartValidityTime);
            }
            else
            {
                dbMng.AddParameter("@StartValidityTime", DBNull.Value);
            }
            if (EndValidityTime != null)
            {
                dbMng.AddParameter("@EndValidityTime", EndValidityTime);
            }
            else
            {
                dbMng.AddParameter("@EndValidityTime", DBNull.Value);
            }
            dbMng.AddParameter("@ValidityDayOfWeek", ValidityDayOfWeek);
            dbMng.AddParameter("@UserID", UserID);

            return dbMng.ExecuteNonQuery("InsertSchedulerTaskExt");
        }

        [WebMethod(Description = "Get an available TaskID (Extended)")]
        public int GetTaskIDExt()
        {
            DbManager dbMng = new DbManager();
            dbMng.CommandType = CommandType.Text;
            int taskID = -1;
            // Proposes the next TaskID as the highest existing one plus one: with tasks up to 7
            // the result is 8. The value comes back through the ref argument, which starts at -1.
            // With ORDER BY TaskID DESC, SQL Server places NULLs last, so ISNULL only matters when
            // every TaskID is NULL, and then the result is 1.
            dbMng.ExecuteScalar("SELECT TOP 1 (ISNULL(TaskID, 0)+1) AS TaskID FROM TM_Scheduling ORDER BY TaskID DESC", ref taskID);
            return taskID;
        }

        #endregion

      

        #region New Alarms
        /// <summary>
        /// Returns all columns of the controllers whose ExternalCode equals the given code and that
        /// are neither deleted nor hidden. If several controllers share the code, they all come
        /// back.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable GetControllerFromControllerCode(String controllerCode)
        {
            DbManager dbMng = new DbManager()
            {
                CommandType = CommandType.Text
            };
            dbMng.AddParameter("ControllerCode", controllerCode);
            return dbMng.ExecuteQuery(@"SELECT * from Controllers Where ExternalCode = @ControllerCode and Deleted = 0 and Visible = 1");
        }
        

        #endregion

       
    }

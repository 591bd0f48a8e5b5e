/*
 * Builds object graphs of traffic equipment from the database, keyed by GUID. GetController reads
 * one controller row and then runs follow-up queries on the same DbManager to fill in its roadside
 * unit, its signal groups with their lamps, its detectors, and its inputs and outputs.
 * GetIntersection maps an intersection to its controller, hands that controller's GUID to
 * GetController, and attaches the detection units that GetDetectionUnits loads with their
 * detectors. Each method creates its own DbManager, sets a text command type, then adds a
 * parameter before each parameterized query. Optional columns that are DBNull become empty strings
 * or nulls instead of being cast.
 */
using System;
using System.Web.Mail;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Newtonsoft.Json;



/// <summary>
/// Keeps no fields, so no state is shared between calls.
/// </summary>
public class OmniaWebService : IOmniaWebService
{

    /// <summary>
    /// Has an empty body and returns without doing anything.
    /// </summary>
    public void DoWork()
    {
    }
    /// <summary>
    /// Returns null when no controller has the GUID. Signal groups and detectors are filtered to
    /// visible, non-deleted rows and sorted by ProgressID, while lamps and IO entries are read
    /// without those filters.
    /// </summary>
    public Omnia.Server.Models.TrafficLightController GetController(Guid guid)
    {
        Omnia.Server.Models.TrafficLightController tlc = null;

        var dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        // This one DbManager carries every query in the call, and each later query adds its own
        // parameter just before it runs.
        dbm.AddParameter("@GUID", guid, SqlDbType.UniqueIdentifier);
        var sql = @"
            select C.GUID, C.ControllerID, C.ExternalCode, C.Description, CT.Name as ControllerType, RoadsideUnitID from Controllers C
            inner join ControllerTypes CT on CT.ControllerTypeID = C.ControllerTypeID
            where Guid = @GUID";

        var ct = dbm.ExecuteQueryWithPrepare(sql);

        // If several rows share the GUID, only the first one is used.
        if (ct != null && ct.Rows.Count > 0)
        {
            var r = ct.Rows[0];
            // Keeps the numeric ControllerID because the signal group, detector and IO queries
            // below filter by it, while the model itself exposes only the GUID.
            var cid = (int)r["ControllerID"];
            var controller = new Omnia.Server.Models.TrafficLightController()
            {
                EquipmentGUID = (Guid)r["GUID"],
                Code = r["ExternalCode"] != DBNull.Value ? (string)r["ExternalCode"] : string.Empty,
                Description = r["Description"] != DBNull.Value ? (string)r["Description"] : string.Empty,
                ControllerType = r["ControllerType"] != DBNull.Value ? (string)r["ControllerType"] : string.Empty,
            };
            tlc = controller;

            // The roadside unit is looked up only when the controller references one, and it is
            // attached only if that unit is visible and not deleted. Otherwise RoadsideUnit keeps
            // whatever value the model gives it.
            if (r["RoadsideUnitID"] != DBNull.Value)
            {
                int rsuid = (int)r["RoadsideUnitID"];
                dbm.AddParameter("@RoadsideUnitID", rsuid, SqlDbType.Int);
                sql = @"
                    select GUID, ExternalCode, RT.Name as RoadsideunitType from RoadsideUnits R
                    left join RoadsideUnitTypes RT on R.RoadsideUnitTypeID = RT.RoadsideUnitTypeID
                    where RoadsideUnitID = @RoadsideUnitID and Visible = 1 and Deleted = 0";
                ct = dbm.ExecuteQueryWithPrepare(sql);

                if (ct != null && ct.Rows.Count > 0)
                {
                    var roadsideUnit = ct.Rows[0];
                    var rsu = new Omnia.Server.Models.RoadsideUnit()
                    {
                        EquipmentGUID = (Guid)roadsideUnit["GUID"],
                        Code = (string)roadsideUnit["ExternalCode"],
                        RoadsideUnitType = (string)(roadsideUnit["RoadsideUnitType"] != DBNull.Value ? roadsideUnit["RoadsideUnitType"] : null)
                    };

                    controller.RoadsideUnit = rsu;
                }
            }

            dbm.AddParameter("@ControllerID", cid, SqlDbType.Int);
            sql = @"
            select SignalGroupID, GUID, ProgressID, MaintenanceCode from SignalGroups where ControllerID = @ControllerID and Visible = 1 and Deleted = 0 order by ProgressID";
            // Rows come back ordered by ProgressID, so SignalGroups keeps that order.
            ct = dbm.ExecuteQueryWithPrepare(sql);


            if (ct != null)
            {
                foreach (DataRow signalGroup in ct.Rows)
                {
                    var sgid = (int)signalGroup["SignalGroupID"];
                    // Stays null when the column is DBNull. Otherwise ToString turns the column
                    // value into text.
                    var maintenanceCode = (string)null;
                    if (signalGroup["MaintenanceCode"] != DBNull.Value)
                    {
                        maintenanceCode = signalGroup["MaintenanceCode"].ToString();
                    }

                    var sg = new Omnia.Server.Models.SignalGroup()
                    {
                        ProgressId = (int)signalGroup["ProgressID"],
                        MaintenanceCode = maintenanceCode
                    };

                    // One lamp query runs per signal group, so a controller with 8 groups costs 8
                    // extra round trips. ct is reassigned inside the outer foreach, but that loop
                    // keeps walking the signal-group rows because foreach evaluated ct.Rows once.
                    dbm.AddParameter("@SignalGroupID", sgid, SqlDbType.Int);
                    sql = @"
                        select GUID, MaintenanceCode from Lamps where SignalGroupID = @SignalGroupID";
                    ct = dbm.ExecuteQueryWithPrepare(sql);
                    if (ct != null)
                    {
                        foreach (DataRow lamp in ct.Rows)
                        {
                            // Unlike a signal group, a lamp with no maintenance code gets an empty
                            // string rather than null.
                            var l = new Omnia.Server.Models.Lamp()
                            {
                                EquipmentGUID = (Guid)lamp["GUID"],
                                MaintenanceCode = lamp["MaintenanceCode"] != DBNull.Value ? (string)lamp["MaintenanceCode"] : ""
                            };

                            sg.Lamps.Add(l);
                        }
                    }

                    controller.SignalGroups.Add(sg);

                }
            }

            //DETECTORER
            dbm.AddParameter("@ControllerID", cid, SqlDbType.Int);
            sql = @"
            select GUID, ProgressID, MaintenanceCode, ExternalCode, DT.Name as DetectorType from Detectors D
            left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
            where ControllerID = @ControllerID and Visible = 1 and Deleted = 0 order by ProgressID";
            // These are the detectors tied directly to the controller. Detectors that belong to
            // detection units are loaded separately by GetDetectionUnits.
            ct = dbm.ExecuteQueryWithPrepare(sql);
            if (ct != null)
            {
                foreach (DataRow item in ct.Rows)
                {
                    controller.Detectors.Add(new Omnia.Server.Models.Detector()
                    {
                        EquipmentGUID = (Guid)item["GUID"],
                        ProgressId = (int)item["ProgressID"],
                        DetectorType = (string)(item["DetectorType"] != DBNull.Value ? item["DetectorType"] : null),
                        ExternalCode = (string)(item["ExternalCode"] != DBNull.Value ? item["ExternalCode"] : null),
                        MaintenanceCode = (string)(item["MaintenanceCode"] != DBNull.Value ? item["MaintenanceCode"] : null),
                    });
                }
            }

            dbm.AddParameter("@ControllerID", cid, SqlDbType.Int);
            sql = @"
             select IOProgressID, OT.Description as ObjectType from UI_IOS UI
             inner join ObjectTypes OT on UI.Type = OT.ObjectTypeID
             where ControllerID = @ControllerID order by IOProgressID
            ";

            ct = dbm.ExecuteQueryWithPrepare(sql);
            if (ct != null)
            {
                foreach (DataRow item in ct.Rows)
                {
                    // The type is compared in lower case, so "Input" and "INPUT" both count as
                    // input. A row of any other type is added to neither list.
                    var type = (string)item["ObjectType"];

                    if (type.ToLower() == "input")
                    {
                        controller.Inputs.Add(new Omnia.Server.Models.Input()
                        {
                            ProgressId = (int)item["IOProgressID"],
                        });
                    }

                    if (type.ToLower() == "output")
                    {
                        controller.Outputs.Add(new Omnia.Server.Models.Output()
                        {
                            ProgressId = (int)item["IOProgressID"],
                        });
                    }

                }
            }

        }


        // Still null when the first query matched no controller.
        return tlc;

    }

    /// <summary>
    /// Always returns an Intersection, even for an unknown GUID. TrafficLightController is set only
    /// when the intersection has a ControllerID and a Controllers row with that ID exists.
    /// </summary>
    public Omnia.Server.Models.Intersection GetIntersection(Guid guid)
    {

        var intersection = new Omnia.Server.Models.Intersection();

        var dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@GUID", guid, SqlDbType.UniqueIdentifier);
        var sql = @"select GUID, IntersectionID, ControllerID from Intersections where GUID = @GUID";

        var ct = dbm.ExecuteQueryWithPrepare(sql);


        if (ct != null && ct.Rows.Count > 0)
        {

            var intersectionID = (int)ct.Rows[0]["IntersectionID"];
            if (ct.Rows[0]["ControllerID"] != DBNull.Value)
            {
                var cid = (int)ct.Rows[0]["ControllerID"];

                dbm.AddParameter("@ControllerID", cid, SqlDbType.Int);
                sql = @"select GUID, ControllerID from Controllers where ControllerID = @ControllerID";
                ct = dbm.ExecuteQueryWithPrepare(sql);
                if (ct != null && ct.Rows.Count > 0)
                {
                    // Turns the numeric ControllerID back into the controller's GUID because
                    // GetController looks controllers up by GUID, which means the Controllers
                    // table is queried again there.
                    intersection.TrafficLightController = GetController((Guid)ct.Rows[0]["GUID"]);
                }
            }
        }

        // Runs whether or not the intersection was found. For an unknown GUID the subquery returns
        // no row, so nothing matches and the list is empty.
        intersection.DetectionUnits = GetDetectionUnits(guid);
        return intersection;
    }

    /// <summary>
    /// Returns an empty list rather than null when nothing matches. Each unit gets its numeric
    /// DetectionUnitID as OmniaID, plus its visible, non-deleted detectors in ProgressID order.
    /// </summary>
    public List<Omnia.Server.Models.DetectionUnit> GetDetectionUnits(Guid intersectionGuid)
    {

        var units = new List<Omnia.Server.Models.DetectionUnit>();

        var dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@GUID", intersectionGuid, SqlDbType.UniqueIdentifier);



        var sql = @"SELECT
			D.GUID,
			D.DetectionUnitID,
			D.ExternalCode,
			D.Description,
			T.Name AS DetectionUnitType
			FROM DetectionUnits D 
			LEFT JOIN DetectionUnitTypes T ON T.DetectionUnitTypeID = D.DetectionUnitTypeID
			WHERE D.IntersectionID = (SELECT IntersectionID FROM Intersections WHERE GUID = @GUID)
			AND D.Visible = 1 AND D.Deleted = 0
		";

        var ct = dbm.ExecuteQueryWithPrepare(sql);

        if (ct != null)
        {
            foreach (DataRow item in ct.Rows)
            {

                var du = new Omnia.Server.Models.DetectionUnit();
                du.Code = (string)item["ExternalCode"];
                du.EquipmentGUID = (Guid)item["GUID"];
                // EquipmentType and Description are assigned only when their columns are not
                // DBNull, so otherwise the model's own defaults remain.
                if (item["DetectionUnitType"] != DBNull.Value)
                {
                    du.EquipmentType = (string)item["DetectionUnitType"];
                }
                if (item["Description"] != DBNull.Value)
                {
                    du.Description = (string)item["Description"];
                }

                var duid = (int)item["DetectionUnitID"];
                du.OmniaID = duid;
                // Adds a new parameter value for each unit, so one detector query runs per
                // detection unit.
                dbm.AddParameter("@DetectionUnitId", duid, SqlDbType.Int);

                sql = @"
					SELECT GUID, ProgressID, MaintenanceCode, ExternalCode, DT.Name as DetectorType FROM Detectors D
					left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
					WHERE D.DetectionUnitID = @DetectionUnitId AND Visible = 1 AND Deleted = 0 order by ProgressID";

                // The result goes into its own variable, so ct and the unit rows being enumerated
                // are left untouched.
                var detectors = dbm.ExecuteQueryWithPrepare(sql);

                if (detectors != null)
                {
                    foreach (DataRow detector in detectors.Rows)
                    {
                        du.Detectors.Add(new Omnia.Server.Models.Detector()
                        {
                            EquipmentGUID = (Guid)detector["GUID"],
                            ProgressId = (int)detector["ProgressID"],
                            DetectorType = (string)(detector["DetectorType"] != DBNull.Value ? detector["DetectorType"] : null),
                            ExternalCode = (string)(detector["ExternalCode"] != DBNull.Value ? detector["ExternalCode"] : null),
                            MaintenanceCode = (string)(detector["MaintenanceCode"] != DBNull.Value ? detector["MaintenanceCode"] : null),
                        });
                    }
                }
                units.Add(du);
            }
        }


        return units;

    }
}

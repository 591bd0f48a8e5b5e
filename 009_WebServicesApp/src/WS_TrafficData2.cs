/*
 * A SOAP web service, derived from WS_TrafficData, that reads and writes traffic-management data
 * for a client. Most methods build a DbManager inside the call, add named parameters, run one
 * query or stored procedure, and either return the DataTable as it is or copy the first row into a
 * WS_ObjectDetails. Signal-state histories are turned into SignalStatus lists and bucketed by
 * AggregateStatesByMagnifierRatio through RoundTimeByCustomPeriod. GetArcMeasures builds a T-SQL
 * batch from a template and runs the GetArcMeasures procedure once for each requested data type.
 * The class keeps no fields, so calls share no state; some methods use the default connection and
 * others the "GartatroDb" connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using AccessLibrary;
using CommonLibrary;
using System.Data;
using System.Data.SqlTypes;
using System.Configuration;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Globalization;
using System.IO;
using WebServicesApp.Classes;
using WS_TrafficDataSetTableAdapters = WebServicesApp.Classes.WS_TrafficDataSetTableAdapters;


/// <summary>
/// Descrizione di riepilogo per WS_TrafficData2
/// </summary>
[WebService(Namespace = "http://trafficdata.example/")]
public class WS_TrafficData2 : WS_TrafficData
{
    public WS_TrafficData2()
    {
    }

    #region Details
    #region Detector
    /// <summary>
    /// Gets the controller id, name, address, number and state from
    /// WS_Topology2.GetDetectorDescription and builds a description from them. The description is
    /// the name, or the controller id when the name is empty, followed by the address in single
    /// quotes when it is non-empty. Any {0} and {1} placeholders are then filled in or removed.
    /// Example: name "Det{1}", empty address and state "ON" give "Det{1}" and then "Det (ON)". When
    /// the lookup returns false, od stays null and the caller gets null.
    /// </summary>
    [WebMethod(Description = "Returns details on a specific detector")]
    public WS_ObjectDetails 
        GetDetectorDetails(int detectorId)
    {
        WS_Topology2 w = new WS_Topology2();

        string lname, laddress,state;
        int number, controllerId;
        int isSimulated;
             
        WS_ObjectDetails od = null;
        if (w.GetDetectorDescription(detectorId, out controllerId, out lname, out number, out laddress, out state, out isSimulated))
        {
            od = new WS_ObjectDetails();
            od._iControllerID = controllerId;
            od._iObjectID = detectorId;
            od._strDescription = "";
            // A name of length zero falls back to the controller id as text, so the description
            // never starts empty.
            od._strDescription += lname.Length > 0 ? lname : controllerId.ToString();
            od._strDescription += laddress != null && laddress != "" ? " '" + laddress + "'" : "";
            // Placeholders can only come from the name or the address. {0} becomes the quoted
            // address only when the address is non-empty and differs from the detector number as
            // text. Otherwise it is removed.
            if (od._strDescription.Contains("{0}"))
            {
                if (laddress.Length > 0 && laddress != number.ToString())
                {
                    string newDesc = od._strDescription.Replace("{0}", " '" + laddress + "'");
                    od._strDescription = newDesc;
                }
                else
                {
                    string newDesc = od._strDescription.Replace("{0}", "");
                    od._strDescription = newDesc;
                }
            }
            // {1} becomes the state in parentheses, with a leading space, when the state is
            // neither null nor empty. Otherwise the placeholder is removed.
            if (od._strDescription.Contains("{1}"))
            {
                if (!string.IsNullOrEmpty(state))
                {
                    string newDesc = od._strDescription.Replace("{1}", " (" + state + ")");
                    od._strDescription = newDesc;
                }
                else
                {
                    string newDesc = od._strDescription.Replace("{1}", "");
                    od._strDescription = newDesc;
                }
            }
        }
        return od;
    }

    #endregion

    #region Kpi
    /// <summary>
    /// Runs the GetKpiGrid procedure through an EXEC text command. Page and limit are passed on
    /// unchanged, and how they select rows is decided by the procedure.
    /// </summary>
    [WebMethod(Description = "Returns KPI grid")]
    public DataTable GetKpiGrid(int simulationGroupId,int page,int limit)
    {
        DbManager dbm = new DbManager();

        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@SimulationGroupId", simulationGroupId);

        dbm.AddParameter("@Page", page);

        dbm.AddParameter("@Limit", limit);

		 // With CommandType.Text, the EXEC statement takes the three parameters added above by
		 // name, in the order the procedure lists them.
		 string query = "EXEC GetKpiGrid @SimulationGroupId,@Page,@Limit";
				

        return dbm.ExecuteQuery(query);


    }

    /// <summary>
    /// Same pattern as GetKpiGrid, but passes only the group id to GetKpiGridCount.
    /// </summary>
    [WebMethod(Description = "Returns KPI grid count")]
    public DataTable GetKpiGridCount(int simulationGroupId)
    {
        DbManager dbm = new DbManager();

        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@SimulationGroupId", simulationGroupId);

		string query = "EXEC GetKpiGridCount @SimulationGroupId";

        return dbm.ExecuteQuery(query);
    }

    /// <summary>
    /// Runs GetKpiColumnGrid for the simulation group, passing the group id as the only parameter.
    /// </summary>
    [WebMethod(Description = "Returns KPI grid")]
    public DataTable GetKpiColumnGrid(int simulationGroupId)
    {
        DbManager dbm = new DbManager();

        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@SimulationGroupId", simulationGroupId);

		string query = "EXEC GetKpiColumnGrid @SimulationGroupId";

        return dbm.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns every column of the SimulationGroups rows with this id. The table is empty when the
    /// id is not found.
    /// </summary>
    [WebMethod(Description = "Returns KPI simulation group info")]
    public DataTable GetKpiSimulationGroupInfo(int simulationGroupId)
    {
        DbManager dbm = new DbManager();

        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@SimulationGroupId", simulationGroupId);

        string query = "SELECT * FROM SimulationGroups WHERE SimulationGroupID = @SimulationGroupId";

        return dbm.ExecuteQuery(query);
    }
    #endregion

    #region Controller & Stations
    /// <summary>
    /// Builds "name 'address' (state)" from WS_Topology2.GetControllerDescription. The name falls
    /// back to the controller id, and the quoted address is added only when it has characters. The
    /// state part is always appended, even when it is empty. Example: id 12, empty name and
    /// address, state "OK" give "12 (OK)". The object id is 0 because the details describe the
    /// controller itself. Returns null when the lookup fails.
    /// </summary>
    [WebMethod(Description = "Returns details on a specific controller")]
    public WS_ObjectDetails
        GetControllerDetails(int controllerId)
    {
        WS_Topology2 w = new WS_Topology2();

        string lname, laddress,state;

        WS_ObjectDetails od = null;
        if (w.GetControllerDescription(controllerId, out lname, out laddress, out state))
        {
            od = new WS_ObjectDetails();
            od._iControllerID = controllerId;
            od._iObjectID = 0;
            od._strDescription = "";
            od._strDescription += lname.Length > 0 ? lname : controllerId.ToString();
            if (laddress.Length > 0) //return laddress of device
            {
                od._strDescription += " '" + laddress + "'";
            }
            od._strDescription += " (" + state  + ")";
        }
        return od;
    }

    /// <summary>
    /// The left join keeps stations that have no road. isnull then falls back to the station's
    /// ExternalCode as the name. The integer id is written into the SQL text as digits.
    /// _iControllerID is 0 and only the first row is used.
    /// </summary>
    [WebMethod(Description = "Returns details on a specific measurement station")]
    public WS_ObjectDetails GetStationDetails(int stationId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        string query = "\r\n\t\t\tselect MS.MeasurementStationID, R.RoadID, isnull(R.Name, MS.ExternalCode) as Name\r\n\t\t\tfrom dbo.MeasurementStations MS left join dbo.Roads R on MS.RoadID=R.RoadID\r\n\t\t\twhere MS.MeasurementStationID = " + stationId.ToString();
        DataTable dt = dbm.ExecuteQuery(query);
        WS_ObjectDetails od = null;
        if (dt != null && dt.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = 0;
            od._iObjectID = stationId;
            od._strDescription = dt.Rows[0]["Name"].ToString();
        }
        return od;
    }
    #endregion
    #region Movements
    /// <summary>
    /// Calls the GetRoadMovementDetails stored procedure. The controller id comes from the row's
    /// ControllerID column. The description is the road name and the ProgressID joined by one
    /// space, for example "Main 3". Returns null when no row comes back.
    /// </summary>
    [WebMethod(Description = "Returns details on a specific movement")]
    public WS_ObjectDetails GetMovementDetails(int movementId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.StoredProcedure;

        dbm.AddParameter("@movementId", movementId);

        DataTable dEnvironment = dbm.ExecuteQuery("GetRoadMovementDetails");
        WS_ObjectDetails od = null;
        if (dEnvironment != null && dEnvironment.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = Convert.ToInt32(dEnvironment.Rows[0]["ControllerID"]);
            od._iObjectID = movementId;
            od._strDescription = dEnvironment.Rows[0]["RoadName"].ToString() + " " + dEnvironment.Rows[0]["ProgressID"].ToString(); ;
        }
        return od;
    }
    #endregion
    #region Parking Houses
    /// <summary>
    /// Both _iControllerID and _iObjectID end up holding the parking house id. The description is
    /// "Description - ExternalCode".
    /// </summary>
    [WebMethod(Description = "Returns details on a specific parking house")]
    public WS_ObjectDetails GetParkingHouseDetails(int parkingHouseId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@parkingHouseId", parkingHouseId);

        DataTable dEnvironment = dbm.ExecuteQuery("SELECT ParkingHouseID,\r\n                                                    Description,\r\n                                                  ExternalCode\r\n                                              FROM ParkingHouses\r\n                                              WHERE ParkingHouseID = @parkingHouseId");
        WS_ObjectDetails od = null;
        if (dEnvironment != null && dEnvironment.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = Convert.ToInt32(dEnvironment.Rows[0]["ParkingHouseID"]);
            od._iObjectID = parkingHouseId;
            od._strDescription = dEnvironment.Rows[0]["Description"].ToString() + " - " + dEnvironment.Rows[0]["ExternalCode"].ToString();
        }
        return od;
    }

    /// <summary>
    /// Returns at most one row for the measurement type whose Name equals measureType. The inner
    /// subquery picks the house's latest MeasureTime across all measurement types. Because of the
    /// left join, the row is still returned with a null Measure when this type has no value at that
    /// time. The table is empty when no measurement type has that name.
    /// </summary>
    [WebMethod(Description = "Returns last measure on a specific parking house")]
    public DataTable GetParkingHouseLastMeasure(int parkingHouseId, string measureType)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@parkingHouseId", parkingHouseId);
        dbm.AddParameter("@measureType", measureType);

        return dbm.ExecuteQuery(@"
            select top(1) tmp.Measure as Measure, pm.ParkingHouseMeasurementID, pm.Name from ParkingHouseMeasurements pm
	            left join TM_ParkingHouseMeasurements tmp on tmp.ParkingHouseMeasurementID = pm.ParkingHouseMeasurementID 
		            and tmp.ParkingHouseID = @parkingHouseId 
                    and tmp.MeasureTime = (
                        select top(1) MeasureTime 
                        from TM_ParkingHouseMeasurements 
                        where ParkingHouseID = @parkingHouseId order by MeasureTime desc)
            where pm.Name = @measureType 
        ");
    }

    /// <summary>
    /// Writes the value at the house's latest MeasureTime, which is computed across all types. If
    /// that time already has a row for this type, the row is updated. Otherwise a row is inserted
    /// at that time. When the house has no rows yet, the insert uses the current time floored to 5
    /// minutes, so 10:37:42 becomes 10:35:00. The insert lists no columns, so its values follow the
    /// table's column order: house, time, type, measure.
    /// </summary>
    [WebMethod(Description = "Insert or update last measure on a specific parking house")]
    public bool InsertOrUpdateParkingHouseLastMeasure(int parkingHouseId, int measure, int measureTypeId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@parkingHouseId", parkingHouseId);
        dbm.AddParameter("@measureTypeId", measureTypeId);
        dbm.AddParameter("@measure", measure);

        // datediff(minute, 0, getdate()) counts the minutes since the SQL base date. The integer
        // /5*5 rounds that count down to a multiple of five, and dateadd turns it back into a
        // datetime.
        string query = @"
            if not exists(select top(1) MeasureTime from TM_ParkingHouseMeasurements 
                            where ParkingHouseID = @parkingHouseId and ParkingHouseMeasurementID = @measureTypeId 
                                 and MeasureTime = (select MAX(MeasureTime) from TM_ParkingHouseMeasurements where ParkingHouseID = @parkingHouseId))
	            begin	

					insert into TM_ParkingHouseMeasurements
		            values(@parkingHouseId, isnull((select MAX(MeasureTime) from TM_ParkingHouseMeasurements where ParkingHouseID = @parkingHouseId), 
                                                    (select dateadd(minute, datediff(minute,0,getdate()) / 5 * 5, 0))), @measureTypeId, @measure)
	            end
            else
	            begin	
		            update TM_ParkingHouseMeasurements set Measure = @measure 
                    where ParkingHouseID = @parkingHouseId and ParkingHouseMeasurementID = @measureTypeId
	                    and MeasureTime = (select MAX(MeasureTime) from TM_ParkingHouseMeasurements where ParkingHouseID = @parkingHouseId)
	            end
        ";

        // The bool comes from DbManager.ExecuteNonQuery; its meaning is defined there.
        return dbm.ExecuteNonQuery(query);
    }

    #endregion

    #region Environments Sensors
    /// <summary>
    /// Same shape as the parking house lookup. The sensor id is stored in both id fields, and the
    /// description is "Description - ExternalCode".
    /// </summary>
    [WebMethod(Description = "Returns details on a specific environment sensor")]
    public WS_ObjectDetails GetEnvironmentSensorDetails(int environmentSensorId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@environmentSensorId", environmentSensorId);

        DataTable dEnvironment = dbm.ExecuteQuery("SELECT EnvironmentSensorID,\r\n\t\t                                            ExternalCode,\r\n\t\t                                            Description\r\n                                            FROM EnvironmentSensors\r\n                                            WHERE EnvironmentSensorID = @environmentSensorId");
        WS_ObjectDetails od = null;
        if (dEnvironment != null && dEnvironment.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = Convert.ToInt32(dEnvironment.Rows[0]["EnvironmentSensorID"]);
            od._iObjectID = environmentSensorId;
            od._strDescription = dEnvironment.Rows[0]["Description"].ToString() + " - " + dEnvironment.Rows[0]["ExternalCode"].ToString();
        }
        return od;
    }


    #endregion

    #region SvgSamples
    /// <summary>
    /// Reads the SignalGroups row for signalGroupId. The signal group id goes into both id fields,
    /// and the description is "Description - ExternalCode". Returns null when nothing matches.
    /// </summary>
    [WebMethod(Description = "Returns details on a specific environment sensor")]
    public WS_ObjectDetails GetSignalGroupDetails(int signalGroupId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@signalGroupId", signalGroupId);

        DataTable dEnvironment = dbm.ExecuteQuery("SELECT SignalGroupID,\r\n\t\t                                            ExternalCode,\r\n\t\t                                            Description\r\n                                            FROM SignalGroups\r\n                                            WHERE SignalGroupID = @signalGroupId");
        WS_ObjectDetails od = null;
        if (dEnvironment != null && dEnvironment.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = Convert.ToInt32(dEnvironment.Rows[0]["SignalGroupID"]);
            od._iObjectID = signalGroupId;
            od._strDescription = dEnvironment.Rows[0]["Description"].ToString() + " - " + dEnvironment.Rows[0]["ExternalCode"].ToString();
        }
        return od;
    }
    #endregion

    #region Link Arcs
    /// <summary>
    /// Uses the "GartatroDb" connection and reads the road name of the arc. Unlike the other detail
    /// methods it never returns null. With no row, it still returns an object with the arc id in
    /// both id fields and an empty description.
    /// </summary>
    [WebMethod(Description = "Returns details on an specific arc")]
    public WS_ObjectDetails GetArcDetails(int id_arc)
    {
        DbManager dbm = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@id_arc", id_arc);

        DataTable dEnvironment = dbm.ExecuteQuery(@"SELECT 
											id_arc
											,road_name AS [Description]
										FROM S_TOPONOM_AUX_ARC_NAMES
										WHERE id_arc = @id_arc");
        WS_ObjectDetails od = null;
        if (dEnvironment != null && dEnvironment.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = Convert.ToInt32(dEnvironment.Rows[0]["id_arc"]);
            od._iObjectID = id_arc;
            od._strDescription = dEnvironment.Rows[0]["Description"].ToString();
        }
        else  //empty description...
        {
            od = new WS_ObjectDetails();
            od._iControllerID = id_arc;
            od._iObjectID = id_arc;
            od._strDescription = string.Empty;
        }
        return od;
    }
    #endregion
    #endregion

    #region Sessions
    /// <summary>
    /// MessageName gives this method its own SOAP operation name, GetGroupSessions2. Fill is called
    /// once for each controller id, always into the GroupSessions table of the same dataset. An
    /// empty array skips the loop and returns an empty dataset.
    /// </summary>
    [WebMethod(Description = "return the list of recorded group diagram sessions",MessageName="GetGroupSessions2")]
    public WS_TrafficDataSet
    GetGroupSessions(int[] vControllerIds)
    {
        WS_TrafficDataSetTableAdapters.GroupSessionsTableAdapter ada = new WS_TrafficDataSetTableAdapters.GroupSessionsTableAdapter();

        WS_TrafficDataSet data = new WS_TrafficDataSet();

        foreach (int vControllerId in vControllerIds)
            ada.Fill(data.GroupSessions, vControllerId);

        return data;
    }

    #endregion

    #region States

    #region Plants
    /// <summary>
    /// Reads rows from SvgDetectorStatus and maps each row to a SignalStatus: RecordTime becomes
    /// the time, and the Calling flag becomes 1 or 0. The list is then bucketed according to
    /// MagnifierRatio. A null table gives an empty list. The cast to bool expects Calling to be
    /// non-null in every row.
    /// </summary>
    [WebMethod(Description = "Returns the history of status for a detector")]
    public List<SignalStatus> GetDetectorStates(int ControllerID, int ProgressID, DateTime DateFrom, DateTime DateTo, byte MagnifierRatio)
    {
        List<SignalStatus> res = new List<SignalStatus>();

        DbManager dbm = new DbManager();
        dbm.AddParameter("@ControllerID", ControllerID);
        dbm.AddParameter("@ProgressID", ProgressID);
        dbm.AddParameter("@DateFrom", DateFrom);
        dbm.AddParameter("@DateTo", DateTo);

        DataTable dData = dbm.ExecuteQuery("SvgDetectorStatus");

        if (dData != null)
        {
            for (int i = 0; i < dData.Rows.Count; i++)
            {
                SignalStatus status = new SignalStatus();
                status._DateTime = (DateTime)dData.Rows[i]["RecordTime"];
                status._Status = (bool)dData.Rows[i]["Calling"] ? (byte)1 : (byte)0;

                res.Add(status);
            }
        }

        // Ratios 0 and 1 change the list; any other value returns the raw samples unchanged.
        res = AggregateStatesByMagnifierRatio(res, MagnifierRatio);

        return res;
    }

    #region SPValue calc

    /// <summary>
    /// Floors a time down to a whole multiple of the period, counted from DateTime ticks zero. One
    /// millisecond is 10,000 ticks and the remainder is discarded. Example: 12:00:01.750 with 500
    /// ms gives 12:00:01.500, and with 1000 ms gives 12:00:01.000. The result is built from ticks
    /// alone, so its Kind is Unspecified. A period of 0 makes Math.DivRem throw
    /// DivideByZeroException.
    /// </summary>
    private DateTime RoundTimeByCustomPeriod(DateTime time, int timePeriod_ms)
    {
        long remainder;
        long ticksTimePeriod = timePeriod_ms * 10000L;
        long div = Math.DivRem(time.Ticks, ticksTimePeriod, out remainder);

        long resultTicks = div * ticksTimePeriod;
        DateTime roundedTime = new DateTime(resultTicks);

        return roundedTime;
    }


    /// <summary>
    /// A ratio of 0 buckets the samples by 1 second and a ratio of 1 by 500 ms. Each bucket becomes
    /// one sample at the bucket start, with status 1 if any sample in it was 1. If a bucket held
    /// more than one sample and its latest one was 0, a 0 sample is added at the next bucket start
    /// so the drop is not lost. Example with ratio 0: on at 10:00:00.2 and off at 10:00:00.7 give
    /// on at 10:00:00 and off at 10:00:01.
    /// </summary>
    private List<SignalStatus> AggregateStatesByMagnifierRatio(List<SignalStatus> res, byte magnifierRatio)
    {

        if (magnifierRatio == 0 && res.Count > 0)
        {
            // GroupBy is lazy and holds the list that res pointed to at this moment. The foreach
            // below therefore groups the original samples again, even though res is reassigned in
            // between.
            var aggregates = res.GroupBy(i => RoundTimeByCustomPeriod(i._DateTime, 1000));
            res = aggregates.Select(g => new SignalStatus
            {
                _DateTime = g.Key,
                _Status = g.Any(x => x._Status == 1) ? (byte)1 : (byte)0
            }).ToList();
            foreach (var ag in aggregates)
            {
                if (ag.Count() > 1)
                {
                    var lastSample = ag.OrderByDescending(i => i._DateTime).First();
                    if (lastSample._Status == 0)
                    {
                        var extraSample = new SignalStatus
                        {
                            _DateTime = RoundTimeByCustomPeriod(lastSample._DateTime, 1000).AddSeconds(1),
                            _Status = 0
                        };
                        res.Add(extraSample);
                    }
                }
            }
            // The extra samples were appended after the bucket samples, so sorting by time puts
            // them back in place.
            res = res.OrderBy(x => x._DateTime).ToList();
        }
        else if (1 == magnifierRatio && res.Count > 0)
        {
            // Same steps as the 1-second branch, but with 500 ms buckets; the extra 0 sample goes
            // 500 ms after its bucket start.
            var aggregates = res.GroupBy(i => RoundTimeByCustomPeriod(i._DateTime, 500));
            res = aggregates.Select(g => new SignalStatus
            {
                _DateTime = g.Key,
                _Status = g.Any(x => x._Status == 1) ? (byte)1 : (byte)0
            }).ToList();
            foreach (var ag in aggregates)
            {
                if (ag.Count() > 1)
                {
                    var lastSample = ag.OrderByDescending(i => i._DateTime).First();
                    if (lastSample._Status == 0)
                    {
                        var extraSample = new SignalStatus
                        {
                            _DateTime = RoundTimeByCustomPeriod(lastSample._DateTime, 500).AddMilliseconds(500),
                            _Status = 0
                        };
                        res.Add(extraSample);
                    }
                }
            }
            res = res.OrderBy(x => x._DateTime).ToList();
        }

        return res;
    }
    #endregion


    /// <summary>
    /// Same flow as GetDetectorStates, with the input number as an extra parameter. Rows come from
    /// SvgIOStatus, using the Timestamp and Active columns, and are bucketed by mag_ratio.
    /// </summary>
    [WebMethod(Description = "Returns the history of status for an input/output")]
    public List<SignalStatus> GetIOStates(int ControllerID, int input, int ProgressID, DateTime DateFrom, DateTime DateTo, byte mag_ratio)
    {
        List<SignalStatus> res = new List<SignalStatus>();

        DbManager dbm = new DbManager();
        dbm.AddParameter("@ControllerID", ControllerID);
        dbm.AddParameter("@input", input);
        dbm.AddParameter("@ProgressID", ProgressID);
        dbm.AddParameter("@DateFrom", DateFrom);
        dbm.AddParameter("@DateTo", DateTo);

        DataTable dData = dbm.ExecuteQuery("SvgIOStatus");

        if (dData != null)
        {
            for (int i = 0; i < dData.Rows.Count; i++)
            {
                SignalStatus status = new SignalStatus();
                status._DateTime = (DateTime)dData.Rows[i]["Timestamp"];
                status._Status = (bool)dData.Rows[i]["Active"] ? (byte)1 : (byte)0;

                res.Add(status);
            }
        }

        res = AggregateStatesByMagnifierRatio(res, mag_ratio);

        return res;
    }
    #endregion
    #endregion

    #region BPR
    /// <summary>
    /// Returns {Too, Gamma, Beta} from the first row of GetBPRParameters, using the whole system
    /// scale. All three stay 0 when no row comes back.
    /// </summary>
    [WebMethod(Description = "Returns BPR Parameters for the system")]
    public double[] GetBPRParametersForSystem(DateTime start, DateTime end)
    {
        double too = 0, gamma = 0, beta = 0;

        DbManager dbm = new DbManager();

        dbm.AddParameter("@StartTimestamp", start);
        dbm.AddParameter("@EndTimestamp", end);
        dbm.AddParameter("@ScaleType", 1); // System

        DataTable dData = dbm.ExecuteQuery("GetBPRParameters");

        if (dData != null && dData.Rows.Count > 0)
        {
            too = Convert.ToDouble(dData.Rows[0]["Too"]);
            gamma = Convert.ToDouble(dData.Rows[0]["Gamma"]);
            beta = Convert.ToDouble(dData.Rows[0]["Beta"]);
        }

        return new double[] { too, gamma, beta };
    }

    /// <summary>
    /// Passes the time range straight to GetFluencyDataForSystem and returns its table.
    /// </summary>
    [WebMethod(Description = "Returns fluency data for the system")]
    public DataTable GetFluencyDataForSystem(DateTime start, DateTime end)
    {
        DbManager dbm = new DbManager();

        dbm.AddParameter("@DateStart", start);
        dbm.AddParameter("@DateEnd", end);

        return dbm.ExecuteQuery("GetFluencyDataForSystem");
    }

    /// <summary>
    /// Same as the system version, but with ScaleType 3 and the roadside unit id; the array order
    /// is again {Too, Gamma, Beta}.
    /// </summary>
    [WebMethod(Description = "Returns BPR Parameters for the system")]
    public double[] GetBPRParametersForRoadsideUnit(int roadsideUnitId, DateTime start, DateTime end)
    {
        double too = 0, gamma = 0, beta = 0;

        DbManager dbm = new DbManager();

        dbm.AddParameter("@StartTimestamp", start);
        dbm.AddParameter("@EndTimestamp", end);
        dbm.AddParameter("@RoadsideUnitID", roadsideUnitId);
        dbm.AddParameter("@ScaleType", 3);

        DataTable dData = dbm.ExecuteQuery("GetBPRParameters");

        if (dData != null && dData.Rows.Count > 0)
        {
            too = Convert.ToDouble(dData.Rows[0]["Too"]);
            gamma = Convert.ToDouble(dData.Rows[0]["Gamma"]);
            beta = Convert.ToDouble(dData.Rows[0]["Beta"]);
        }

        return new double[] { too, gamma, beta };
    }

    /// <summary>
    /// Passes the unit id and the time range to GetFluencyDataForRoadsideUnit.
    /// </summary>
    [WebMethod(Description = "Returns fluency data for the system")]
    public DataTable GetFluencyDataForRoadsideUnit(int roadsideUnitId, DateTime start, DateTime end)
    {
        DbManager dbm = new DbManager();

        dbm.AddParameter("@RoadsideUnitId", roadsideUnitId);
        dbm.AddParameter("@DateStart", start);
        dbm.AddParameter("@DateEnd", end);

        return dbm.ExecuteQuery("GetFluencyDataForRoadsideUnit");
    }
    #endregion

    #region On Line Reporting
    /// <summary>
    /// Queues a report request. The new RequestID is computed inside the INSERT…SELECT as the
    /// current maximum plus 1, or 1 when the table is empty. Example: a maximum of 41 gives 42. The
    /// parameters are added with explicit SQL types.
    /// </summary>
    [WebMethod(Description = "Mastra online data generation queue")]
    public bool MastraAddReportRequest(int reportId, DateTime startDate, DateTime endDate, int userId)
    {
        DbManager dbm = new DbManager();

        dbm.AddParameter("@ReportID", reportId, SqlDbType.Int);
        dbm.AddParameter("@StartDate", startDate, SqlDbType.DateTime);
        dbm.AddParameter("@EndDate", endDate, SqlDbType.DateTime);       
        dbm.AddParameter("@UserID", userId, SqlDbType.Int);

        dbm.CommandType = CommandType.Text;

        return dbm.ExecuteNonQueryWithPrepare(@"insert into Mastra_OnLineRequests (RequestID,ReportID,StartDate,EndDate,UserID) select isnull(max(RequestID),0)+1 as newRequestID,@ReportID,@StartDate,@EndDate,@UserID from Mastra_OnLineRequests");
    }

    /// <summary>
    /// Same as MastraAddReportRequest, but writes to Rtd_OnLineRequests, which has its own
    /// RequestID sequence.
    /// </summary>
    [WebMethod(Description = "RTD online data generation queue")]
    public bool RTDAddReportRequest(int reportId, DateTime startDate, DateTime endDate, int userId)
    {
        DbManager dbm = new DbManager();

        dbm.AddParameter("@ReportID", reportId, SqlDbType.Int);
        dbm.AddParameter("@StartDate", startDate, SqlDbType.DateTime);
        dbm.AddParameter("@EndDate", endDate, SqlDbType.DateTime);
        dbm.AddParameter("@UserID", userId, SqlDbType.Int);

        dbm.CommandType = CommandType.Text;

        return dbm.ExecuteNonQueryWithPrepare(@"insert into Rtd_OnLineRequests (RequestID,ReportID,StartDate,EndDate,UserID) select isnull(max(RequestID),0)+1 as newRequestID,@ReportID,@StartDate,@EndDate,@UserID from Rtd_OnLineRequests");
    }
    #endregion

    #region Measurements
    /// <summary>
    /// Runs the DM_GetEnviromentSensorMeasures stored procedure through ExecuteQueryWithPrepare.
    /// </summary>
    [WebMethod(Description = "Get Data for chart filling in Environment Sensor Measures")]
    public DataTable DM_GetEnviromentSensorMeasures(int environmentSensorId,int measureTypeId, DateTime dateFrom, DateTime dateTo)
    {
        DbManager dbm = new DbManager();

        dbm.AddParameter("@EnvironmentSensorID", environmentSensorId);
        dbm.AddParameter("@MeasureType", measureTypeId);
        dbm.AddParameter("@DateFrom", dateFrom);
        dbm.AddParameter("@DateTo", dateTo);

        dbm.CommandType = CommandType.StoredProcedure;

        return dbm.ExecuteQueryWithPrepare("DM_GetEnviromentSensorMeasures");
    }

    /// <summary>
    /// Runs the DM_GetParkingHouseMeasures procedure with the house, measure type and time range.
    /// </summary>
    [WebMethod(Description = "Get Data for chart filling in Parking House")]
    public DataTable DM_GetParkingHouseMeasures(int parkingHouseID, int measureTypeId, DateTime dateFrom, DateTime dateTo)
    {
        DbManager dbm = new DbManager();

        dbm.AddParameter("@ParkingHouseID", parkingHouseID);
        dbm.AddParameter("@measureTypeId", measureTypeId);
        dbm.AddParameter("@DateFrom", dateFrom);
        dbm.AddParameter("@DateTo", dateTo);

        dbm.CommandType = CommandType.StoredProcedure;

        return dbm.ExecuteQuery("DM_GetParkingHouseMeasures");
    }

    /// <summary>
    /// BETWEEN includes both ends of the range. Capacity is cast to FLOAT and named TrafficData,
    /// the same value column name that GetGreenSplitMeasures and GetArcMeasures return.
    /// </summary>
    [WebMethod(Description = "Get Data for chart filling in Capacity Measures")]
    public DataTable GetCapacityMeasures(int movementId, DateTime dateFrom, DateTime dateTo)
    {
        DbManager dbm = new DbManager();        
        string query = @"
			SELECT
				[Timestamp],
				CAST(Capacity AS FLOAT) AS TrafficData,
			  Accuracy
			FROM PE_Capacity
			WHERE MovementID = @MovementID 
			AND ([Timestamp] BETWEEN @DateFrom AND @DateTo)";

        dbm.AddParameter("@MovementID", movementId);
        dbm.AddParameter("@DateFrom", dateFrom);
        dbm.AddParameter("@DateTo", dateTo);
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(query);
    }

    /// <summary>
    /// The green share is Green/(Green+NonGreen), with nulls counted as 0 and a zero total giving
    /// 0. The share is rounded to 4 decimals and then multiplied by 100. With decimal durations of
    /// 30 and 90 the share is 0.25, so TrafficData is 25. The join maps the signal group to its
    /// controller and ProgressID.
    /// </summary>
    [WebMethod(Description = "Get Data for chart filling in Green Split Measures")]
    public DataTable GetGreenSplitMeasures(int signalGroupId, DateTime dateFrom, DateTime dateTo)
    {
        DbManager dbm = new DbManager();
        string query = @"
			SELECT
				TM.[Timestamp],
				ROUND(CAST(CASE WHEN (ISNULL(TM.GreenDuration, 0) + ISNULL(TM.NonGreenDuration, 0)) = 0 
						THEN 0 
						ELSE ISNULL(TM.GreenDuration, 0) / (ISNULL(TM.GreenDuration, 0) + ISNULL(TM.NonGreenDuration, 0)) 
					  END AS FLOAT), 4) * 100 AS TrafficData,
			  TM.Accuracy
			FROM TM_SignalGreenSplits TM INNER JOIN 
				 SignalGroups SG ON TM.ControllerID = SG.ControllerID AND TM.ProgressID = SG.ProgressID
			WHERE SG.SignalGroupID = @SignalGroupID 
			AND ([Timestamp] BETWEEN @DateFrom AND @DateTo)";

        dbm.AddParameter("@SignalGroupID", signalGroupId);
        dbm.AddParameter("@DateFrom", dateFrom);
        dbm.AddParameter("@DateTo", dateTo);
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(query);
    }
    #endregion

    #region Link Arcs
    /// <summary>
    /// Returns four values in fixed positions: observed table, assignment table, short-term
    /// prediction table, and short-term prediction steps. A name with no row in N_NetworkParameters
    /// gives "".
    /// </summary>
    [WebMethod(Description = "Get Arc Measures parameters values")]
    public string[] GetArcMeasuresParameters()
    {
        string arcObsTable				= "ArcObsTable";
        string arcAsnTable				= "ArcAsnTable";
        string arcPredTableShortTerm	= "ArcPredTableShortTerm";
        string arcPredTableShortTermSteps = "ArcPredTableShortTermSteps";
        DbManager dbm					= new DbManager();

        // Only the four local constant names are formatted into the IN list.
        string queryNet = string.Format(@"
            SELECT ParamName,
                   ParamValue
            FROM N_NetworkParameters 
            WHERE ParamName in ('{0}', 
                                '{1}', 
                                '{2}', 
                                '{3}'
                                )
        ", arcObsTable, arcAsnTable, arcPredTableShortTerm, arcPredTableShortTermSteps);

        dbm.CommandType						= CommandType.Text;

        DataTable net						= dbm.ExecuteQuery(queryNet);

        List<string> paramValue				= new List<string>();

        paramValue.Add(GetArcMeasuresParameterValue(net, arcObsTable));             //0
        paramValue.Add(GetArcMeasuresParameterValue(net, arcAsnTable));             //1
        paramValue.Add(GetArcMeasuresParameterValue(net, arcPredTableShortTerm));   //2
        paramValue.Add(GetArcMeasuresParameterValue(net, arcPredTableShortTermSteps));  //3

        return paramValue.ToArray();
    }

    /// <summary>
    /// Compares the context in upper case, so "obs" and "OBS" are the same. OBS, ASN, PRE and MEAS
    /// map to parameter names, and every other context maps to "". The context must not be null,
    /// because ToUpper is called on it directly.
    /// </summary>
    private string GetOffsetNameByContext(string context)
    {
        string offsetName = string.Empty;

        switch (context.ToUpper())
        {
            case "OBS":
                offsetName = "ArcObsPositiveOffset";
                break;
            case "ASN":
                offsetName = "ArcAsnPositiveOffset";
                break;
            case "PRE":
                offsetName = "ArcPrePositiveOffset";
                break;
            case "PROFILE":
                offsetName = "";
                break;
            case "MEAS":
                offsetName = "ArcMeasPositiveOffset";
                break;
            case "DES":
                offsetName = "";
                break;
            case "CLASS":
                offsetName = "";
                break;
            default:
                offsetName = "";
                break;
        }

        return offsetName;
    }

    /// <summary>
    /// Returns 0 when no parameter row matches or when its ParamValue does not parse as an int.
    /// </summary>
    [WebMethod(Description = "Get OffsetValue By Context")]
    public int GetOffsetValueByContext(string context)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        string offsetName = GetOffsetNameByContext(context);
        dbm.AddParameter("@ParamName", offsetName);

        string query = "SELECT [ParamValue] FROM [N_NetworkParameters] where ParamName = @ParamName";

        DataTable dt = dbm.ExecuteQuery(query);

        int offsetValue = 0;
        if (dt != null && dt.Rows.Count > 0)
        {
            try
            {
                offsetValue = int.Parse(dt.Rows[0]["ParamValue"].ToString());
            }
            catch
            {
                offsetValue = 0;
            }
        }
        else
        {
            offsetValue = 0;
        }

        return offsetValue;
    }

    /// <summary>
    /// Returns the ParamValue of the first row whose ParamName equals measType. Returns "" when the
    /// table is null or has no match, and null when the matched value is DBNull. The filter is run
    /// twice: once to test and once to read.
    /// </summary>
    private string GetArcMeasuresParameterValue(DataTable dt, string measType)
    {
        string ret = "";

        if (dt != null && dt.AsEnumerable().Where(myRow => myRow.Field<string>("ParamName") == measType).Count() > 0)
            ret = dt.AsEnumerable().Where(myRow => myRow.Field<string>("ParamName") == measType).FirstOrDefault().Field<string>("ParamValue");

        return ret;
    }

    [WebMethod(Description = "Get Data for chart filling in Arc Measures")]
    public DataTable GetArcMeasures(int id_arc, DateTime dateFrom, DateTime dateTo, int measureType, string profile, int classID, 
        string[] arcDataTypeArray, string predictedTableName, string asnTableName, string obsTableName)
    {
        DbManager dbm = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);

        string measColumn		= "";

        switch (measureType)
        {
            case 0:
                measColumn		= "flow";
                break;
            case 38:
                measColumn		= "t_time";
                break;
            case 1:
                measColumn		= "speed";
                break;
            case 39:
                measColumn		= "dens";
                break;
        }

        // Null strings are turned into "" before they are bound as parameters, so REPLACE in the
        // batch always gets text.
        dbm.AddParameter("@Profile", profile ?? string.Empty);
        dbm.AddParameter("@PredictedTableName", predictedTableName ?? string.Empty);
        dbm.AddParameter("@AsnTableName", asnTableName ?? string.Empty);
        dbm.AddParameter("@ObsTableName", obsTableName ?? string.Empty);

        // @sqlTemp holds the EXEC text as a T-SQL string, so each '' in it is a single quote in
        // the final command. The string parameters are added with doubled quotes so they stay
        // inside their literals. <CONTEST> and <STEP_INDEX> are filled in later, once for each
        // run.
        string query = @"
				DECLARE @sqlTemp VARCHAR(max)
				DECLARE @sql VARCHAR(max)
				SET @sqlTemp = 'exec GetArcMeasures ''" + id_arc.ToString().Trim() + @"'', 
                                                    ''" + dateFrom.ToString("yyyyMMdd") + @"'', 
                                                    ''" + dateTo.ToString("yyyyMMdd") + @"'', 
                                                    ''<CONTEST>'', 
                                                    ''' + REPLACE(@Profile, '''', '''''') + ''', 
                                                    " + classID.ToString().Trim() + @",
                                                    <STEP_INDEX>, 
                                                    ''' + REPLACE(@PredictedTableName, '''', '''''') + ''', 
                                                    ''' + REPLACE(@AsnTableName, '''', '''''') + ''', 
                                                    ''' + REPLACE(@ObsTableName, '''', '''''') + ''''

				DECLARE @ret TABLE (
					[date] [smalldatetime] NULL,
					[STEP_CODE] [smallint]  NULL,
					[ID_ARC] [int] NULL,
					[flow] [real] NULL,
					[t_time] [real] NULL,
					[speed] [real] NULL,
					[dens] [real] NULL,
					[cong_level] [real] NULL,
					[anom_level] [real] NULL,
					[load_level] [real] NULL,
					[contest] [varchar](max) NULL
				)
				";

        // A classID of 0 or more runs one CLASS query with step -1. A negative classID runs either
        // one 'Profile' query, when a profile is given, or one query for each entry in
        // arcDataTypeArray.
        if(classID < 0)
        {
            if (profile == null || profile == "")
            {
                // Example: ["OBS", "PRE2"] runs ('OBS', -1) and ('PRE', 2). An entry such as
                // "PREx" runs with the step NULL. The array must not be null in this branch.
                for (int i = 0; i < arcDataTypeArray.Length; i++)
                {
                    string contest = arcDataTypeArray[i];
                    // Entries that do not start with PRE keep "-1", which parses back to step -1.
                    string index = "-1";

                    if (contest.StartsWith("PRE"))
                    {
                        index = contest.Remove(0, 3);
                        contest = "PRE";
                    }

                    int stepIndex;
                    // Only digits that parse with the invariant culture reach the SQL text as the
                    // step; anything else becomes the literal NULL.
                    index = int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out stepIndex)
                        ? stepIndex.ToString(CultureInfo.InvariantCulture)
                        : "NULL";

                    // Each entry gets its own parameter name, @Contest0, @Contest1 and so on, so
                    // the names within the batch never collide.
                    dbm.AddParameter("@Contest" + i.ToString(), contest);

                    query += @"
				        SET @sql = REPLACE(@sqlTemp, '<CONTEST>', REPLACE(@Contest" + i.ToString() + @", '''', ''''''))
				        SET @sql = REPLACE(@sql, '<STEP_INDEX>', '" + index + @"')
				        INSERT INTO @ret exec(@sql)

				    ";
                }
            }
            else
            {
                query +=
                    @"
					SET @sql = REPLACE(REPLACE(@sqlTemp, '<CONTEST>', 'Profile'), '<STEP_INDEX>', '-1')
					INSERT INTO @ret exec(@sql)
					";
            }
        }          
        else
        {
            query +=
                @"
					SET @sql = REPLACE(REPLACE(@sqlTemp, '<CONTEST>', 'CLASS'), '<STEP_INDEX>', '-1')
					INSERT INTO @ret exec(@sql)
					";
        }

        // The brackets around measColumn make the selected name a column reference, not a string.
        query += @"
			SELECT
				[date] as Timestamp
					,[" + measColumn + @"] as TrafficData
					,[contest]
				FROM @ret
				ORDER BY [date]
		";

        dbm.CommandType = CommandType.Text;

        return dbm.ExecuteQuery(query);
    }
    #endregion

    #region Preferences
    /// <summary>
    /// Returns -1 when the house has no parameter row or its TimeResolution does not parse as an
    /// int.
    /// </summary>
    [WebMethod(Description = "Returns time resolution on a specific parking house")]
    public int DM_GetParkingHouseParameter(int parkingHouseId)
    {
        int resolution = -1;
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@ParkingHouseID", parkingHouseId);

        DataTable dData = dbm.ExecuteQuery("SELECT TimeResolution FROM TM_ParkingHouseParameters WHERE ParkingHouseID = @ParkingHouseID");
        if (dData != null && dData.Rows.Count > 0)
        {
            try
            {
                resolution = int.Parse(dData.Rows[0]["TimeResolution"].ToString());
            }
            catch { }
        }

        return resolution;
    }

    /// <summary>
    /// Same as the parking house version, but reads from TM_EnvironmentSensorParameters, with -1 as
    /// the same fallback.
    /// </summary>
    [WebMethod(Description = "Returns time resolution on a specific environment sensor")]
    public int DM_GetEnvironmentSensorParameter(int environmentSensorId)
    {
        int resolution = -1;
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        dbm.AddParameter("@EnvironmentSensorID", environmentSensorId);

        DataTable dData = dbm.ExecuteQuery("SELECT TimeResolution FROM TM_EnvironmentSensorParameters WHERE EnvironmentSensorID = @EnvironmentSensorID");
        if (dData != null && dData.Rows.Count > 0)
        {
            try
            {
                resolution = int.Parse(dData.Rows[0]["TimeResolution"].ToString());
            }
            catch { }
        }

        return resolution;
    }

    [WebMethod(Description = "Returns Class' list")]
    public DataTable CD_ClassesList(string sourceClass)
    {
        DbManager dbm;
        string query;        
        // Only the exact, case-sensitive value "omnia" reads the local class table. Any other
        // value, including null, reads the class definitions from the GartatroDb connection.
        if (sourceClass == "omnia")
        {
            dbm = new DbManager();
            query = "SELECT ClassID, Description FROM CD_Classes";
        }
        else
        {
            dbm = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
            // The columns are renamed to ClassID and Description so that both branches return the
            // same shape. Only this branch sorts its rows.
            query = "SELECT  class AS ClassID, descr AS [Description] FROM I_MEAS_CLASS_DEF ORDER BY [class]";
        }        
                
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(query);
    }       

    /// <summary>
    /// Any exception from building or running the DM_GetDetectorMeasuresPerClass procedure is
    /// caught, and the method then returns null.
    /// </summary>
    [WebMethod(Description = "Returns traffic data class for a detector")]
    public DataTable GetDetectorClass(int DetectorID, int ParameterID, int ClassID, DateTime DateFrom, DateTime DateTo, int MeasureType)
    {
        try
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.StoredProcedure;
            dbm.AddParameter("@DetectorId", DetectorID);
            dbm.AddParameter("@Parameter", ParameterID);
            dbm.AddParameter("@Class", ClassID);
            dbm.AddParameter("@DateFrom", DateFrom);
            dbm.AddParameter("@DateTo", DateTo);
            dbm.AddParameter("@TrafficDataType", MeasureType);
            return dbm.ExecuteQuery("DM_GetDetectorMeasuresPerClass");
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Same as GetDetectorClass, but keyed by measurement station and calling
    /// DM_GetStationMeasuresPerClass; failures also give null.
    /// </summary>
    [WebMethod(Description = "Returns traffic data class for a measurement station")]
    public DataTable GetStationClass(int StationID, int ParameterID, int ClassID, DateTime DateFrom, DateTime DateTo, int MeasureType)
    {
        try
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.StoredProcedure;
            dbm.AddParameter("@MeasurementStationId", StationID);
            dbm.AddParameter("@Parameter", ParameterID);
            dbm.AddParameter("@Class", ClassID);
            dbm.AddParameter("@DateFrom", DateFrom);
            dbm.AddParameter("@DateTo", DateTo);
            dbm.AddParameter("@TrafficDataType", MeasureType);
            return dbm.ExecuteQuery("DM_GetStationMeasuresPerClass");
        }
        catch { }
        return null;
    }
    #endregion

    #region Follow-Up
    /// <summary>
    /// Returns every D_ControllerCycles column for the controller, with no date filter and no
    /// ordering.
    /// </summary>
    [WebMethod]
    public DataTable GetControllerWorkingCounters(int controllerId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
        return dbm.ExecuteQueryWithPrepare("select * from D_ControllerCycles where ControllerID = @ControllerID");
    }

    /// <summary>
    /// Both ends of the StatusTime range are included, and the rows come back in time order.
    /// </summary>
    [WebMethod]
    public DataTable GetControllerWorkingCountersByDateRange(int controllerId, DateTime DateFrom, DateTime DateTo)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("ControllerID", controllerId, SqlDbType.Int);
        dbm.AddParameter("DateFrom", DateFrom, SqlDbType.DateTime);
        dbm.AddParameter("DateTo", DateTo, SqlDbType.DateTime);
        return dbm.ExecuteQueryWithPrepare("select * from D_ControllerCycles where ControllerID = @ControllerID AND StatusTime BETWEEN @DateFrom AND @DateTo ORDER BY StatusTime");
    }

    /// <summary>
    /// Returns only visible, non-deleted stages, renamed to Stage and ExternalCode.
    /// </summary>
    [WebMethod]
    public DataTable GetControllerCycleStages(int controllerId)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("ControllerID", controllerId, SqlDbType.Int);
        return dbm.ExecuteQueryWithPrepare(@"SELECT ProgressID as Stage, Description as ExternalCode FROM Stages		WHERE ControllerID = @ControllerID AND Visible = 1 AND Deleted = 0");
    }
    #endregion

    #region Path
    #region Details
    /// <summary>
    /// Uses the "GartatroDb" connection, and the integer id is formatted into the SQL text. Both id
    /// fields hold the path id. Returns null when the path is not found.
    /// </summary>
    [WebMethod(Description = "Returns details on an specific path")]
    public WS_ObjectDetails GetPathDetails(int pathID)
    {
        DbManager dbm = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbm.CommandType = CommandType.Text;

        string query = string.Format("SELECT name FROM D_PATH WHERE ID_PATH = {0}", pathID);

        DataTable dEnvironment = dbm.ExecuteQuery(query);
        WS_ObjectDetails od = null;
        if (dEnvironment != null && dEnvironment.Rows.Count > 0)
        {
            od = new WS_ObjectDetails();
            od._iControllerID = pathID;
            od._iObjectID = pathID;
            od._strDescription = dEnvironment.Rows[0]["name"].ToString();
        }

        return od;
    }
    #endregion

    #region Measurements
    /// <summary>
    /// First reads PathMeasuresMinSamplesAccuracy from SystemParameters into param, which starts at
    /// 0 and is passed by ref to ExecuteScalar. measureType then picks the column: 17 obs_veh_h, 1
    /// obs_speed, 38 obs_t_time, 39 obs_veh_km, and "" for any other value. The dates are sent as
    /// invariant-culture strings with the seconds forced to 00, so 08:15:47 goes out as …T08:15:00.
    /// </summary>
    [WebMethod(Description = "Get Data for Path Measures")]
    public DataTable GetPathMeasures(int pathID, DateTime dateFrom, DateTime dateTo, int measureType)
    {
        //get param ...
        int param = 0;
        DbManager dbm_par = new DbManager();
        dbm_par.CommandType = CommandType.Text;
        dbm_par.ExecuteScalar(@"SELECT cast(ParamValue as int) from SystemParameters WHERE ParamName='PathMeasuresMinSamplesAccuracy'", ref param);

        DbManager dbm = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        string measureVariable = "";
        switch (measureType)
        {
            case 17:
                measureVariable = "obs_veh_h";
                break;
            case 38:
                measureVariable = "obs_t_time";
                break;
            case 1:
                measureVariable = "obs_speed";
                break;
            case 39:
                measureVariable = "obs_veh_km";
                break;
        }

        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("nMinSampleAccuracy", param);
        dbm.AddParameter("startDate", dateFrom.ToString("yyyy-MM-ddTHH:mm:00", System.Globalization.CultureInfo.InvariantCulture));
        dbm.AddParameter("endDate", dateTo.ToString("yyyy-MM-ddTHH:mm:00", System.Globalization.CultureInfo.InvariantCulture));
        dbm.AddParameter("pathID", pathID);
        dbm.AddParameter("measureColumn", measureVariable);

        return dbm.ExecuteQuery("dbo.MeasurementReportGetPathMeasures");
    }
    #endregion
    #endregion

    #region Class measure
    /// <summary>
    /// Resolves classes in up to three steps. First it reads the classes linked to the detector's
    /// parameter through CD_Detectors. If none are found, it uses the detector's DetectionUnitID,
    /// and if that is null, its MeasurementStationID. A blank id, a missing detector, or a detector
    /// with neither link gives null.
    /// </summary>
    [WebMethod(Description = "Returns Class' list by DetectorID")]
    public DataTable CD_ClassesListByDetectorID(string detectorID)
    {
        if (string.IsNullOrWhiteSpace(detectorID))
        {
            return null;
        }

        DbManager dbm;
        dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@DetectorID", detectorID);

        string query = "select cs.ClassID, cs.Description from CD_Classes cs\r\n\t                    join CD_Detectors cd on cd.ParameterID = cs.ParameterID\r\n\t                    join Detectors d on d.DetectorID = cd.DetectorID\r\n                    where d.DetectorID = @DetectorID";

        DataTable rtnTable = dbm.ExecuteQuery(query);

        if (rtnTable != null && rtnTable.Rows.Count > 0)
        {
            return rtnTable;
        }
        else
        {
            query = "select top 1 [ControllerID], [MeasurementStationID], [DetectionUnitID] from Detectors where DetectorID = @DetectorID";

            // The second query gets its own DbManager with its own @DetectorID parameter.
            dbm = new DbManager();
            dbm.CommandType = CommandType.Text;
            dbm.AddParameter("@DetectorID", detectorID);

            rtnTable = dbm.ExecuteQuery(query);

            if (rtnTable == null || rtnTable.Rows.Count == 0)
            {
                return null;
            }
            else
            {                                                            
                // The detection unit wins when both links are set. Its result is returned as it
                // is, even when the table is empty.
                if (rtnTable.Rows[0]["DetectionUnitID"] != DBNull.Value)
                {
                    rtnTable = this.CD_ClassesListByDetectionUnitID(rtnTable.Rows[0]["DetectionUnitID"].ToString());
                    return rtnTable;
                }
                
                if (rtnTable.Rows[0]["MeasurementStationID"] != DBNull.Value)
                {
                    rtnTable = this.CD_ClassesListByMeasuramentStationID(rtnTable.Rows[0]["MeasurementStationID"].ToString());
                    return rtnTable;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Returns null for a blank id. Otherwise it joins the station's ParameterID to CD_Classes.
    /// </summary>
    [WebMethod(Description = "Returns Class' list by MeasuramentStationID")]
    public DataTable CD_ClassesListByMeasuramentStationID(string measuramentStationID)
    {
        if (string.IsNullOrWhiteSpace(measuramentStationID))
        {
            return null;
        }

        DbManager dbm;
        dbm = new DbManager();

        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@MeasurementStationID", measuramentStationID);
        string query = "select cd.ClassID, cd.Description from MeasurementStations ms\r\n\t                    join CD_Classes cd on cd.ParameterID = ms.ParameterID\r\n                    where ms.MeasurementStationID = @MeasurementStationID";

        return dbm.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns null for a blank id. Otherwise it joins the detection unit's ParameterID to
    /// CD_Classes.
    /// </summary>
    [WebMethod(Description = "Returns Class' list by DetectionUnitID")]
    public DataTable CD_ClassesListByDetectionUnitID(string detectionUnitID)
    {
        if (string.IsNullOrWhiteSpace(detectionUnitID))
        {
            return null;
        }

        DbManager dbm;
        dbm = new DbManager();

        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@DetectionUnitID", detectionUnitID);
        string query = "select cd.ClassID, cd.Description from DetectionUnits du\r\n\t                    join CD_Classes cd on cd.ParameterID = du.ParameterID\r\n                    where du.DetectionUnitID = @DetectionUnitID";

        return dbm.ExecuteQuery(query);
    }
    #endregion

    #region Weather Forecasts
    /// <summary>
    /// Returns one row for each parameter value of this sensor's forecasts. It only includes
    /// forecasts stamped with the latest Timestamp across all sensors, or GETDATE() when the table
    /// is empty. A sensor whose newest forecast is older than that latest time gets an empty table.
    /// </summary>
    [WebMethod(Description = "Returns Last Weather Forecasts")]
    public DataTable GetLastWeatherForecasts(int objectID)
    {
        DbManager dbm;
        dbm = new DbManager();

        dbm.CommandType = CommandType.Text;

        // The leading space keeps the condition apart from the "and" that ends the query text.
        string whereFormat = " f.EnvironmentSensorID = " + objectID.ToString();

        string query = @"
            select 
	            f.WeatherForecastID, f.Timestamp, f.WheaterForecastPeriod, p.ParameterLabel as ParameterKey, ParameterValue 
            from TM_WeatherForecastParameterValues v
	            join TM_WeatherForecasts f on f.WeatherForecastID = v.WeatherForecastID
	            join WeatherForecastsParameters p on p.WeatherForecastParameterID = v.WeatherForecastParameterID
            where f.Timestamp = (select ISNULL(MAX(Timestamp), GETDATE()) from TM_WeatherForecasts) and" + whereFormat;

        DataTable rtnTable = dbm.ExecuteQuery(query);

        return rtnTable;
    }

    /// <summary>
    /// Returns true when at least one forecast row exists for the sensor. A null or empty result
    /// gives false.
    /// </summary>
    [WebMethod(Description = "Check if exist Weather Forecasts for specific object")]
    public bool ExistWeatherForecasts(int objectID)
    {
        DbManager dbm;
        dbm = new DbManager();

        dbm.CommandType = CommandType.Text;

        // The leading space separates the condition from the "where" keyword, which has no
        // trailing space of its own.
        string whereFormat = " EnvironmentSensorID = " + objectID.ToString();

        string query = @"select top(1) WeatherForecastID from TM_WeatherForecasts where" + whereFormat;

        DataTable rtnTable = dbm.ExecuteQuery(query);

        if (rtnTable == null || rtnTable.Rows.Count == 0)
        {
            return false;
        }

        return true;
    }
    #endregion

}

/*
 * Exposes traffic measurement data as SOAP web methods, mostly through one repeated pattern. Each
 * call builds a TdoHelper from the OmniaDb connection string and fills a DataTable through one of
 * its procedure, table or view wrappers. It merges those rows into the matching typed table of a
 * new OMNIA_workDataSet and hands that table's name back through the ref parameter, so the caller
 * can find it in the returned set. Exceptions inside the try blocks are swallowed and reported as
 * a null result. The signal group, counter and daily traffic methods at the end use DbManager
 * directly, return a plain DataTable or string array, and catch nothing.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Data;

using JalneTia;
using CommonLibrary;

[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_TrafficData : System.Web.Services.WebService
{
    /// <summary>
    /// Nothing is set up per instance; every web method builds its own helper and dataset on each
    /// call.
    /// </summary>
    public WS_TrafficData()
    {
    }

    #region Public methods

    /// <summary>
    /// Forwards the detector ID, data type and start/stop window unchanged to the detector traffic
    /// procedure wrapper, which decides how the bounds are treated. On success the ref argument
    /// names the returned table; on any exception the method returns null.
    /// </summary>
    [WebMethod(Description = "Returns traffic data table for a detector, a specific dataType and a specific timespan")]
    public OMNIA_workDataSet GetDetectorTrafficMeasures(int detectorID, int dataType, DateTime start, DateTime stop, ref string strDataSetTableName)
    {
        try
        {
            // A new dataset per call means no rows carry over between requests.
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            // If the OmniaDb entry is missing, the indexer returns null and the .ConnectionString
            // access throws; the catch below turns that into a null result.
            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtDetectorTrafficData = _Helper.pGetDetectorTrafficData.FillDataTable(
                detectorID,
                dataType,
                start,
                stop);

            // Merge copies the fetched rows into the typed table, so they travel inside the
            // dataset that is returned.
            _workTable.GetDetectorTrafficData.Merge(_dtDetectorTrafficData);

            // DataTable.ToString() gives the TableName (plus any display expression), which is the
            // key to this table in the returned set. It is assigned only after the fill succeeds,
            // so on failure the caller's string is left as it was.
            strDataSetTableName = _workTable.GetDetectorTrafficData.ToString();
            
            return _workTable;
        }
        catch { }
        // Reached only after the empty catch swallowed an exception; callers must treat null as
        // failure, since an empty result still returns a dataset.
        return null;
    }

    /// <summary>
    /// Same pattern for a measurement station, filling GetStationTrafficData with the station ID,
    /// data type and window.
    /// </summary>
    [WebMethod(Description = "Returns traffic data table for a detector, a specific dataType and a specific timespan")]
    public OMNIA_workDataSet GetStationTrafficMeasures(int stationID, int dataType, DateTime start, DateTime stop, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtStationTrafficData = _Helper.pGetStationTrafficData.FillDataTable(
                stationID,
                dataType,
                start,
                stop);

            _workTable.GetStationTrafficData.Merge(_dtStationTrafficData);

            strDataSetTableName = _workTable.GetStationTrafficData.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Same pattern for a movement, filling GetMovementTrafficData.
    /// </summary>
    [WebMethod(Description = "Returns traffic data table for a Movement, a specific dataType and a specific timespan")]
    public OMNIA_workDataSet GetMovementTrafficMeasures(int movementID, int dataType, DateTime start, DateTime stop, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtMovementTrafficData = _Helper.pGetMovementTrafficData.FillDataTable(
                movementID,
                dataType,
                start,
                stop);

            _workTable.GetMovementTrafficData.Merge(_dtMovementTrafficData);

            strDataSetTableName = _workTable.GetMovementTrafficData.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// ProgressID is passed second, between ControllerID and dataType, so the wrapper's argument
    /// order must be kept in step with this call.
    /// </summary>
    [WebMethod(Description = "Returns StageTraffic data table for a Controller, a specific dataType and a specific timespan")]
    public OMNIA_workDataSet GetControllerStageTrafficMeasures(int ControllerID, int ProgressID, int dataType, DateTime start, DateTime stop, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtControllerStageTrafficData = _Helper.pGetControllerStageTrafficData.FillDataTable(
                ControllerID,
                ProgressID,
                dataType,
                start,
                stop);

            _workTable.GetControllerStageTrafficData.Merge(_dtControllerStageTrafficData);

            strDataSetTableName = _workTable.GetControllerStageTrafficData.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }
    
    /// <summary>
    /// Reads by primary key through the TM_DetectorParameters table wrapper's SelectByPK rather
    /// than through a procedure wrapper.
    /// </summary>
    [WebMethod(Description = "Returns Detector Parameters")]
    public OMNIA_workDataSet GetDetectorParameter(int detectorID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtDetectorParameter = _Helper.tTM_DetectorParameters.SelectByPK(detectorID);

            _workTable.TM_DetectorParameters.Merge(_dtDetectorParameter);

            strDataSetTableName = _workTable.TM_DetectorParameters.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Station counterpart of the detector parameter lookup, using the TM_StationParameters table
    /// wrapper.
    /// </summary>
    [WebMethod(Description = "Returns Station Parameters")]
    public OMNIA_workDataSet GetStationParameter(int stationID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtStationParameter = _Helper.tTM_StationParameters.SelectByPK(stationID);

            _workTable.TM_StationParameters.Merge(_dtStationParameter);

            strDataSetTableName = _workTable.TM_StationParameters.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Single-argument call to the detector information procedure wrapper; the error handling and
    /// the ref table naming match the other methods.
    /// </summary>
    [WebMethod(Description = "Returns ")]
    public OMNIA_workDataSet GetDetectorInformation(int detectorID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtDetectorInformation = _Helper.pGetDetectorInformation.FillDataTable(detectorID);

            _workTable.GetDetectorInformation.Merge(_dtDetectorInformation);

            strDataSetTableName = _workTable.GetDetectorInformation.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// The typed table filled here is GetMeasurementStationsInformation, so that is the name the
    /// caller receives through the ref argument.
    /// </summary>
    [WebMethod(Description = "Returns measurement station details")]
    public OMNIA_workDataSet GetStationInformation(int stationID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtStationInformation = _Helper.pGetMeasurementStationsInformation.FillDataTable(stationID);

            _workTable.GetMeasurementStationsInformation.Merge(_dtStationInformation);

            strDataSetTableName = _workTable.GetMeasurementStationsInformation.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Single-argument lookup through the controller information procedure wrapper, filling
    /// GetControllerInformation.
    /// </summary>
    [WebMethod(Description = "Returns controller details")]
    public OMNIA_workDataSet GetControllerInformation(int controllerID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtControllerInformation = _Helper.pGetControllerInformation.FillDataTable(controllerID);

            _workTable.GetControllerInformation.Merge(_dtControllerInformation);

            strDataSetTableName = _workTable.GetControllerInformation.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// No filter is passed: the day types procedure wrapper is called with no arguments, and every
    /// row it yields is returned.
    /// </summary>
    [WebMethod(Description = "Returns configured day types for profiles")]
    public OMNIA_workDataSet GetDayTypes(ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtTrafficDataDayTypes = _Helper.pGetTrafficDataDayTypes.FillDataTable();

            _workTable.GetTrafficDataDayTypes.Merge(_dtTrafficDataDayTypes);

            strDataSetTableName = _workTable.GetTrafficDataDayTypes.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Profiles take a DayTypeID and a data type instead of a time window, passed in the order
    /// detector, day type, data type.
    /// </summary>
    [WebMethod(Description = "Returns traffic data profile for a detector")]
    public OMNIA_workDataSet GetDetectorProfile(int DetectorID, int DayTypeID, int dataType, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtDetectorTrafficDataProfile = _Helper.pGetDetectorTrafficDataProfile.FillDataTable(
                DetectorID,
                DayTypeID,
                dataType);

            _workTable.GetDetectorTrafficDataProfile.Merge(_dtDetectorTrafficDataProfile);

            strDataSetTableName = _workTable.GetDetectorTrafficDataProfile.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Station counterpart of the detector profile, with the same three-argument order.
    /// </summary>
    [WebMethod(Description = "Returns traffic data profile for a measurement station")]
    public OMNIA_workDataSet GetStationProfile(int StationID, int DayTypeID, int dataType, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtStationTrafficDataProfile = _Helper.pGetStationTrafficDataProfile.FillDataTable(
                StationID,
                DayTypeID,
                dataType);

            _workTable.GetStationTrafficDataProfile.Merge(_dtStationTrafficDataProfile);

            strDataSetTableName = _workTable.GetStationTrafficDataProfile.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Movement counterpart of the detector profile, filling GetMovementTrafficDataProfile.
    /// </summary>
    [WebMethod(Description = "Returns traffic data profile for a measurement Movement")]
    public OMNIA_workDataSet GetMovementProfile(int MovementID, int DayTypeID, int dataType, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtMovementTrafficDataProfile = _Helper.pGetMovementTrafficDataProfile.FillDataTable(
                MovementID,
                DayTypeID,
                dataType);

            _workTable.GetMovementTrafficDataProfile.Merge(_dtMovementTrafficDataProfile);

            strDataSetTableName = _workTable.GetMovementTrafficDataProfile.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Needs four values, passed in the order ControllerID, ProgressID, DayTypeID, dataType.
    /// </summary>
    [WebMethod(Description = "Returns StageTraffic data profile for a stage of a Controller")]
    public OMNIA_workDataSet GetControllerStageProfile(int ControllerID, int ProgressID, int DayTypeID, int dataType, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtControllerStageTrafficDataProfile = _Helper.pGetControllerStageTrafficDataProfile.FillDataTable(
                ControllerID,
                ProgressID,
                DayTypeID,
                dataType);

            _workTable.GetControllerStageTrafficDataProfile.Merge(_dtControllerStageTrafficDataProfile);

            strDataSetTableName = _workTable.GetControllerStageTrafficDataProfile.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Differs from the pattern: the dataset and helper are built outside the try, and the
    /// vVTM_StationMeasures view wrapper is read with SelectDataTable and no arguments.
    /// </summary>
    [WebMethod(Description = "return the current traffic data values for all the stations")]
    public OMNIA_workDataSet GetStationCurrentTrafficMeasures(ref string strDataSetTableName)
    {
        OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

        TdoHelper _TdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

        // Set before the query and taken from TableName directly, so the caller gets the table
        // name even when the method then returns null.
        strDataSetTableName = _workTable.VTM_StationMeasures.TableName;

        try
        {
            DataTable _dtMeasuresTrafficData = _TdoHelper.vVTM_StationMeasures.SelectDataTable();

            _workTable.VTM_StationMeasures.Merge(_dtMeasuresTrafficData);
        }
        catch
        {
            // Only the view read and the merge are guarded; a missing connection string or a
            // failing helper constructor above throws out of the method.
            return null;
        }

        return _workTable;
    }

    /// <summary>
    /// Turn data takes no data type, only the turn ID and the time window, and fills
    /// GetTurnTrafficData.
    /// </summary>
    [WebMethod(Description = "Returns turning percentages table for a turn")]
    public OMNIA_workDataSet GetTurningPercentages(int turnID, DateTime start, DateTime stop, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtGetTurnTrafficData = _Helper.pGetTurnTrafficData.FillDataTable(
                turnID,
                start,
                stop);

            _workTable.GetTurnTrafficData.Merge(_dtGetTurnTrafficData);

            strDataSetTableName = _workTable.GetTurnTrafficData.ToString();
            
            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// No arguments are passed, so the set of congestions returned depends only on the congestion
    /// procedure.
    /// </summary>
    [WebMethod(Description = "Returns the list of any congestion currently active")]
    public OMNIA_workDataSet GetCongestions(ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

            TdoHelper _Helper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable _dtGetCongestions = _Helper.pGetCongestions.FillDataTable();

            _workTable.GetCongestions.Merge(_dtGetCongestions);

            strDataSetTableName = _workTable.GetCongestions.ToString();

            return _workTable;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// The dataset is created before the try but the helper inside it, so a configuration error
    /// here also yields null.
    /// </summary>
    [WebMethod(Description = "return the list of recorded group diagram sessions")]
    public OMNIA_workDataSet GetGroupSessions(int controllerId, ref string strDataSetTableName)
    {
        OMNIA_workDataSet _workTable = new OMNIA_workDataSet();

        try
        {
            TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable dtResult = tdoHelper.pGetGroupSessions.FillDataTable(controllerId);

            _workTable.GetGroupSessions.Merge(dtResult);

            strDataSetTableName = _workTable.GetGroupSessions.ToString();
        }
        catch
        {
            // The ref name is assigned inside the try, so on this path it is left unchanged.
            return null;
        }

        return _workTable;
    }

    /// <summary>
    /// Runs SvgSignalGroupStatus with the controller, group and date range, and turns each row into
    /// one string through SignalStatus.ToString(), keeping row order. A null table gives a null
    /// array and an empty table an empty array.
    /// </summary>
    [WebMethod(Description = "Returns the history of status for a group")]
    public string[] GetSignalStates(int ControllerID, int ProgressID, DateTime DateFrom, DateTime DateTo)
    {
        string[] res = null;

        DbManager db = new DbManager();
        db.AddParameter("@ControllerID", ControllerID);
        db.AddParameter("@ProgressID", ProgressID);
        db.AddParameter("@DateFrom", DateFrom);
        db.AddParameter("@DateTo", DateTo);

        DataTable dt = db.ExecuteQuery("SvgSignalGroupStatus");
        if (dt != null)
        {
            res = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SignalStatus s = new SignalStatus();
                // The direct casts need non-null values of exactly these types: a DBNull
                // StatusTime, or a SignalGroupColorID not stored as int, throws
                // InvalidCastException, which is not caught here.
                s._DateTime = (DateTime)dt.Rows[i]["StatusTime"];
                s._Status = (int)dt.Rows[i]["SignalGroupColorID"];

                res[i] = s.ToString();
            }
        }

        return res;
    }
    
    /// <summary>
    /// Returns every row of SignalGroupColorEncodings with no filter.
    /// </summary>
    [WebMethod(Description = "Returns the list of Signal Group Color Encoding")]
    public DataTable GetSignalGroupColorEncoding()
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        string query = @"SELECT [SignalGroupColorEncodingsID] ,[TypeName] ,[TypeDesc] ,[Template] FROM [dbo].[SignalGroupColorEncodings]";
        return db.ExecuteQuery(query);
    }

    [WebMethod(Description = "Returns the list of Signal Group Color Encoding")]
    public DataTable GetSignalGroupColorListEncoding(string typeName)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        // A null typeName becomes an empty string so the parameter always has a value; the name is
        // passed as @typeName and never spliced into the query text.
        db.AddParameter("@typeName", typeName ?? string.Empty);
        string query = @"SELECT sgcle.SignalGroupColorID ,sgcle.EncodingColorCode FROM SignalGroupColorListEncodings sgcle INNER JOIN      SignalGroupColorEncodings sgce ON sgcle.SignalGroupColorEncodingsID = sgce.SignalGroupColorEncodingsID WHERE sgce.TypeName = @typeName";
        return db.ExecuteQuery(query);
    }
    /// <summary>
    /// Returns all columns of the D_ControllerCycles rows for one controller whose StatusTime lies
    /// between dtFrom and dtTo, both ends included, with the values sent as typed parameters.
    /// </summary>
    [WebMethod]
    public DataTable GetWorkingCounter(DateTime dtFrom, DateTime dtTo, int controllerId)
    {
        DbManager db = new DbManager() { CommandType = CommandType.Text };
        db.AddParameter("dtFrom", dtFrom, SqlDbType.DateTime);
        db.AddParameter("dtTo", dtTo, SqlDbType.DateTime);
        db.AddParameter("ControllerID", controllerId, SqlDbType.Int);
        string query = @"SELECT * FROM D_ControllerCycles WHERE ControllerID = @ControllerID and StatusTime >= @dtFrom and StatusTime <= @dtTo";
        return db.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns the whole TM_AverageDailyTraffic table sorted ascending by TS, with no filter or
    /// paging.
    /// </summary>
    [WebMethod]
    public DataTable GetAverageDailyTraffic()
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        string query = @"SELECT * FROM TM_AverageDailyTraffic ORDER BY TS";
        return db.ExecuteQuery(query);
    }

    #endregion
}

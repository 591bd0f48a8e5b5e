/*
 * Serves diagnostic status and alarm data for controllers, detectors, roadside units and other
 * devices as typed OMNIA_workDataSet results. Each web method opens a TdoHelper on the OmniaDb
 * connection string and fills a DataTable from a stored procedure or view. It then merges that
 * table into the matching table of a new data set and reports that table's name through the ref
 * parameter, so the caller knows which table to read. In the controller, detector and roadside
 * unit status methods, an ID of 0 selects the current status of all devices. Exceptions raised
 * inside the try are swallowed, and the method returns null.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;
using OmniaTDO;
using System.Configuration;
using Tdo;
using System.Data.SqlTypes;

/// <summary>
/// Summary description for WS_Diagnostic
/// </summary>
[WebService(Namespace = "http://omnia.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_Diagnostic : System.Web.Services.WebService
{

    public WS_Diagnostic()
    {

    }

    [WebMethod(Description = "Get the current Controller Status View")]
    public OMNIA_workDataSet GetControllerStatusView(Int32 ControllerID, ref string strDataSetTableName)
    {
        OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
        DataTable dt;
        // The helper is built before the try, so a missing connection string or a constructor
        // failure throws to the caller instead of giving a null result.
        TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

        try
        {
            // An ID of 0 means the current status of every controller. Any other value queries
            // that one controller, passing the current time and 0 along with the ID.
            if(ControllerID == 0)
            {
                dt = tdoHelper.pGetControllerCurrentStatus.FillDataTable();
                // Both branches merge into the same GetControllerStatus table, so the caller gets
                // one table name either way.
                OmniaWorkDS.GetControllerStatus.Merge(dt);
                // DataTable.ToString gives the table name unless a display expression is set, and
                // that text is what the ref parameter returns.
                strDataSetTableName = OmniaWorkDS.GetControllerStatus.ToString();
            }
            else
            {
                dt = tdoHelper.pGetControllerStatus.FillDataTable(DateTime.Now, 0, ControllerID);
                OmniaWorkDS.GetControllerStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.GetControllerStatus.ToString();
            } 
        }
        catch
        {
            // On error the data set is dropped and null is returned. If the failure came before
            // the assignment, strDataSetTableName keeps whatever value the caller passed.
            OmniaWorkDS = null;
        }

        return OmniaWorkDS;
    }

    [WebMethod(Description = "Get the current Detector Status View")]
    public OMNIA_workDataSet GetDetectorStatusView(Int32 DetectorID, ref string strDataSetTableName)
    {
        OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
        TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
     
        try
        {
            DataTable dt; 
            // Unlike the controller method, the two branches fill different tables:
            // VD_DetectorsStatus from a view and GetDetectorStatus from a procedure. The caller
            // must use the returned name to find the rows.
            if (DetectorID == 0)
            {
                dt = tdoHelper.vVD_DetectorsStatus.SelectDataTable();
                OmniaWorkDS.VD_DetectorsStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.VD_DetectorsStatus.ToString();
            }
            else
            {
                dt = tdoHelper.pGetDetectorStatus.FillDataTable(DateTime.Now, 0, DetectorID);
                OmniaWorkDS.GetDetectorStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.GetDetectorStatus.ToString();
            }
        }
        catch
        {
            OmniaWorkDS = null;
        }

       return OmniaWorkDS;
    }

    [WebMethod(Description = "Get the current RoadsideUnit Status View")]
    public OMNIA_workDataSet GetRoadsideUnitStatusView(Int32 RoadsideUnitID, ref string strDataSetTableName)
    {
        OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
     
        try
        {
            // Here the helper is created inside the try, so a connection string failure returns
            // null instead of throwing.
            TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            DataTable dt;
            if(RoadsideUnitID == 0)
            {
                dt = tdoHelper.pGetRoadsideUnitCurrentStatus.FillDataTable();
                OmniaWorkDS.GetRoadsideUnitStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.GetRoadsideUnitStatus.ToString();
            }
            else
            {
                dt = tdoHelper.pGetRoadsideUnitStatus.FillDataTable(DateTime.Now, 0, RoadsideUnitID);
                OmniaWorkDS.GetRoadsideUnitStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.GetRoadsideUnitStatus.ToString();
            }
            
        }
        catch
        {
            OmniaWorkDS = null;
        }

        return OmniaWorkDS;
    }

    [WebMethod(Description = "Get the current Other Device Status View")]
    public OMNIA_workDataSet GetOtherDeviceStatusView(Int32 OtherDeviceID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
            TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            // Each branch returns from inside the try, so the final return null is reached only
            // through the catch.
            if (OtherDeviceID == 0)
            {
                DataTable dt = tdoHelper.vVD_OtherDevicesStatus.SelectDataTable();
                OmniaWorkDS.VD_OtherDevicesStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.VD_OtherDevicesStatus.ToString();
                return OmniaWorkDS;
            }
            else
            {
                // This takes only the device ID, with no time argument, unlike the per-device
                // status calls above.
                DataTable dt = tdoHelper.pGetCurrentOtherDeviceStatus.FillDataTable(OtherDeviceID);
                OmniaWorkDS.GetCurrentOtherDeviceStatus.Merge(dt);
                strDataSetTableName = OmniaWorkDS.GetCurrentOtherDeviceStatus.ToString();
                return OmniaWorkDS;
            }
      
        }
        catch
        {
        }

        return null;
    }
    [WebMethod(Description = "Get the Alarms of the Current Controller")]
    public OMNIA_workDataSet GetControllerActiveAlarms(Int32 ControllerID, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
            TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            // There is no special case for 0 here; the ID goes straight to the procedure.
            DataTable dt = tdoHelper.pGetControllerActiveAlarms.FillDataTable(ControllerID);
            OmniaWorkDS.GetControllerActiveAlarms.Merge(dt);
            strDataSetTableName = OmniaWorkDS.GetControllerActiveAlarms.ToString();
            return OmniaWorkDS;
        }
        catch
        {
        }

        return null;
    }

    [WebMethod(Description = "Get the status list of an Object")]
    public OMNIA_workDataSet GetObjectStatusList(string strObjectType, ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
            TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            // The object type string is passed as given, with no check here.
            DataTable dt = tdoHelper.pGetObjectStatusList.FillDataTable(strObjectType);
            OmniaWorkDS.GetObjectStatusList.Merge(dt);
            strDataSetTableName = OmniaWorkDS.GetObjectStatusList.ToString();
            return OmniaWorkDS;
        }
        catch
        {
        }

        return null;
    }

    [WebMethod(Description = "Get the list of active alarms")]
    public OMNIA_workDataSet GetCurrentActiveAlarms(ref string strDataSetTableName)
    {
        try
        {
            OMNIA_workDataSet OmniaWorkDS = new OMNIA_workDataSet();
            TdoHelper tdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            // This call takes no filter, so it returns the whole current active alarm list.
            DataTable dt = tdoHelper.pGetCurrentActiveAlarms.FillDataTable();
            OmniaWorkDS.GetCurrentActiveAlarms.Merge(dt);
            strDataSetTableName = OmniaWorkDS.GetCurrentActiveAlarms.ToString();
            return OmniaWorkDS;
        }
        catch
        {
        }

        return null;
    }
}

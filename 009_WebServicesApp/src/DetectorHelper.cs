/*
 * Builds a display code for a detector from one of three typed row kinds. The VD_SystemEventsRow
 * and DetectorsStatusRow overloads return the row's own ExternalCode when it is set; otherwise
 * they start from the controller's code. A DetectorsRow uses its controller's code, or a
 * WS_Topology2 detection-unit code when it has no controller. When ProgressID is set, all three
 * overloads append it. Controller codes come from a Controllers table that is loaded once per
 * helper and searched by ControllerID.
 */
using System.Data;
using static WebServicesApp.Classes.WS_DiagnosticSet;
using static WebServicesApp.Classes.WS_StatusSet;
using WebServicesApp.Classes.WS_TopologySetTableAdapters;
using static WebServicesApp.Classes.WS_TopologySet;
using WebServicesApp.Classes;


public class DetectorHelper
{
    private ControllersDataTable _controllers;
    /// <summary>
    /// Loaded from the database on first use and kept for the helper's lifetime, so controller
    /// changes made later are not seen by this instance.
    /// </summary>
    private ControllersDataTable Controllers
    {
        get
        {
            if (_controllers == null)
            {
                using (ControllersTableAdapter adapter = new ControllersTableAdapter())
                {
                    _controllers = new ControllersDataTable();
                    adapter.Fill(_controllers);
                }
            }
            return _controllers;
        }
    }
    
    public string GetDetectorExternalCode(VD_SystemEventsRow detector)
    {
        if (!detector.IsExternalCodeNull())
            return detector.ExternalCode;

        // A null ControllerID becomes 0 and is looked up like any other id.
        int controllerId = 0;
        if(!detector.IsControllerIDNull())
            controllerId = detector.ControllerID;

        string extCode = GetControllerExternalCode(controllerId);

        //aggiungo il progresso        
        if (!detector.IsProgressIDNull())
            extCode = extCode + " - " + detector.ProgressID.ToString();

        return extCode;
    }

    public string GetDetectorExternalCode(DetectorsRow detector)
    {
        string extCode = string.Empty;

        if (!detector.IsControllerIDNull())
        {
            extCode = GetControllerExternalCode(detector.ControllerID);
        }
        else
        {
            extCode = GetDetectionUnitExternalCode(detector.DetectorID);
        }

        //aggiungo il progresso        
        if (!detector.IsProgressIDNull())
            extCode = extCode + " " + detector.ProgressID.ToString();

        return extCode;
    }

    public string GetDetectorExternalCode(DetectorsStatusRow detector)
    {
        if (!detector.IsExternalCodeNull())
            return detector.ExternalCode;

        int controllerId = 0;
        if (!detector.IsControllerIDNull())
            controllerId = detector.ControllerID;
        string extCode = GetControllerExternalCode(controllerId);

        //aggiungo il progresso        
        if (!detector.IsProgressIDNull())
            extCode = extCode + " - " + detector.ProgressID.ToString();

        return extCode;
    }

    private string GetDetectionUnitExternalCode(int detectorId)
    {
        WS_Topology2 ws_top = new WS_Topology2();
        return ws_top.GetDetectionUnitExternalCode(detectorId);
    }

    private string GetControllerExternalCode(int controllerId)
    {
        string controllerExtCode = string.Empty;
        // Filter text for DataTable.Select, for example ControllerID=5.
        string filter = string.Format("ControllerID={0}", controllerId);


        DataRow[] drResult = Controllers.Select(filter);

        // With no matching controller, the id itself becomes the code, for example "5".
        if(drResult.Length==0)
        {
            controllerExtCode = controllerId.ToString();
        }
        else
        {
            ControllersRow row = (ControllersRow)drResult[0];
            if (!row.IsExternalCodeNull())
            {
                controllerExtCode = row.ExternalCode;
            }
            else
            {
                // A controller without an ExternalCode is shown by its numeric id.
                controllerExtCode = row.ControllerID.ToString();
            }
        }
        
        return controllerExtCode;
    }
}

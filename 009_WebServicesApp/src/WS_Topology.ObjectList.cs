using System;
using System.Collections.Generic;
using System.Data;
using CommonLibrary;

public partial class WS_Topology
{
    /// <summary>
    /// The objects of a controller as serialised OmniaUIObjects: the controller itself (only with
    /// bIncludeController) and its detectors as GetControllerDetectors gives them, then its
    /// roadside unit, signal groups and lamps.
    /// </summary>
    public string[] GetControllerObjectList(int ControllerID, bool bIncludeController)
    {
        List<string> objects = new List<string>();
        foreach (string controllerObject in GetControllerDetectors(ControllerID))
        {
            if (bIncludeController || !controllerObject.StartsWith("<Controller>"))
                objects.Add(controllerObject);
        }

        int roadsideUnitId = GetRoadsideUnitFromController(ControllerID);
        if (roadsideUnitId > 0)
            objects.Add(new RoadsideUnit(roadsideUnitId).ToString());

        DbManager oDbManager = new DbManager();
        oDbManager.CommandType = CommandType.Text;
        oDbManager.AddParameter("@ControllerID", ControllerID);
        DataTable dataTable = oDbManager.ExecuteQuery(@"
            SELECT SignalGroupID, ProgressID, Description, MaintenanceCode
            FROM SignalGroups
            WHERE ControllerID = @ControllerID AND Visible = 1 AND Deleted = 0
            ORDER BY ProgressID");
        if (dataTable != null)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                SignalGroup signalGroup = new SignalGroup(Convert.ToInt32(row["SignalGroupID"]));
                signalGroup._iControllerId = ControllerID;
                signalGroup._iProgressId = Convert.ToInt32(row["ProgressID"]);
                signalGroup._strDescription = row["Description"].ToString();
                signalGroup._strMaintenanceCode = row["MaintenanceCode"].ToString();
                objects.Add(signalGroup.ToString());
            }
        }

        oDbManager.AddParameter("@ControllerID", ControllerID);
        dataTable = oDbManager.ExecuteQuery(@"
            SELECT L.LampID, L.SignalGroupID, UL.JunctionX, UL.JunctionY, UL.JunctionSymbolRotation, UL.SymbolWidth, UL.SymbolHeight
            FROM Lamps L
            LEFT JOIN UI_Lamps UL ON UL.LampID = L.LampID
            WHERE L.ControllerID = @ControllerID");
        if (dataTable != null)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                Lamp lamp = new Lamp(Convert.ToInt32(row["LampID"]));
                if (!row.IsNull("SignalGroupID"))
                    lamp._iSignalGroupId = Convert.ToInt32(row["SignalGroupID"]);
                if (!row.IsNull("JunctionX"))
                    lamp._posX = (float)Convert.ToDouble(row["JunctionX"]);
                if (!row.IsNull("JunctionY"))
                    lamp._posY = (float)Convert.ToDouble(row["JunctionY"]);
                if (!row.IsNull("JunctionSymbolRotation"))
                    lamp._iRotationAngle = Convert.ToInt32(row["JunctionSymbolRotation"]);
                if (!row.IsNull("SymbolWidth") && !row.IsNull("SymbolHeight"))
                {
                    MyConvert.ToInt32(row["SymbolWidth"], ref lamp._width);
                    MyConvert.ToInt32(row["SymbolHeight"], ref lamp._height);
                }
                objects.Add(lamp.ToString());
            }
        }

        return objects.ToArray();
    }
}

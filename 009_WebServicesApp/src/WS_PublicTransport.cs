/*
 * Looks up the intersection for a controller, then returns the recorded locations of one vehicle
 * at that intersection within five minutes either side of a given time. Each row carries a
 * composed intersection description. Only the first intersection row found for the controller is
 * used. When the lookup finds nothing, the method returns null.
 */
using System;
using System.Data;
using OmniaBaseLibrary;
using System.Web.Services;

/// <summary>
/// Summary description for WS_PublicTransport
/// </summary>
[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_PublicTransport : System.Web.Services.WebService
{
	[WebMethod(Description = "Returns the transit of a bus on an intersection")]
	public DataTable GetVehicleLocations(int vehicleID, int controllerID, DateTime locationTime)
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// controllerID is an int, so the string only holds its digits and sign.
		String sQuery = "SELECT IntersectionID FROM Intersections WHERE ControllerID=" + controllerID.ToString().Trim();

		DataTable dtData = _dbManager.ExecuteQuery(sQuery);

		if (dtData != null && dtData.Rows.Count > 0)
		{
			// If several intersections share the controller, only the one in the first returned
			// row is queried.
			int intersectionID = int.Parse(dtData.Rows[0][0].ToString());
			// BETWEEN includes both ends, so a locationTime of 10:00 matches rows from 09:55
			// through 10:05, oldest first.
			sQuery = @"
				SELECT 
					VL.LocationID
					, VL.VehicleID
					, VL.Vehicle
					, VL.Route
					, VL.Line
					, VL.LocationTime
					, VL.IntersectionID
					, VL.DistanceToIntersection 
					, C.ExternalCode + ' ' + '(' + CT.Name + ') ' + C.Description + ' ' + I.Description AS IntersectionDescription
				FROM D_VehicleLocations VL

				INNER JOIN 
				Intersections I ON VL.IntersectionID = I.IntersectionID

				INNER JOIN 
				Controllers C ON I.ControllerID = C.ControllerID

				LEFT JOIN 
				ControllerTypes CT ON C.ControllerTypeID = CT.ControllerTypeID

				WHERE VL.VehicleID = @VehicleID
				AND VL.IntersectionID = @IntersectionID
				AND I.ControllerID = @ControllerID
				AND VL.LocationTime BETWEEN DATEADD(MINUTE, -5, @LocationTime) AND DATEADD(MINUTE, 5, @LocationTime)
				ORDER BY VL.LocationTime
			";

			_dbManager.AddParameter("@VehicleID", vehicleID);
			_dbManager.AddParameter("@IntersectionID", intersectionID);
			_dbManager.AddParameter("@ControllerID", controllerID);
			_dbManager.AddParameter("@LocationTime", locationTime);

			return _dbManager.ExecuteQuery(sQuery);
		}
		// Reached when the lookup returns null or no rows, so callers must handle a null table.
		return null;
	}
}

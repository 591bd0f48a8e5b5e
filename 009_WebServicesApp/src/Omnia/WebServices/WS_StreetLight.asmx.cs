/*
 * Exposes SOAP web methods for street-light controllers and luminaires. Each method is a thin
 * wrapper: it creates its own DbManager, adds named parameters copied straight from its arguments,
 * and executes one fixed command name such as SL_AddController. Read methods return the DataTable
 * from ExecuteQuery unchanged. Write methods either return or discard the bool from
 * ExecuteNonQuery. No state is shared between calls, so they can be made in any order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;

namespace Omnia.WebServices
{
  [WebService(Namespace = "http://tempuri.org/")]
  [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

  public class WS_StreetLight : System.Web.Services.WebService
  {
    /// <summary>
    /// The three strings are passed through without checks, and the caller receives whatever bool
    /// ExecuteNonQuery reports.
    /// </summary>
    [WebMethod(Description = "Add Controller")]
    public bool AddController(string controllerSN, string model, string manufacturer)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("ControllerSN", controllerSN);
      dbManager.AddParameter("ControllerModel", model);
      dbManager.AddParameter("ControllerManufacturer", manufacturer);

      return dbManager.ExecuteNonQuery("SL_AddController");
    }

    /// <summary>
    /// Only the IP address, location and bar code are sent as parameters. The result is the bool
    /// from ExecuteNonQuery.
    /// </summary>
    [WebMethod(Description = "Add Controller Details")]
    public bool AddControllerDetails(string IPAddress, string Location, string BarCode)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("ControllerIPAddress", IPAddress);
      dbManager.AddParameter("controllerLocation", Location);
      dbManager.AddParameter("controllerBarCode", BarCode);

      return dbManager.ExecuteNonQuery("SL_AddControllerDetail");
    }

    /// <summary>
    /// The int id is the only parameter. Empty or missing results come back exactly as ExecuteQuery
    /// produces them.
    /// </summary>
    [WebMethod(Description = "Get Controller")]
    public DataTable GetContoller(int ControllerID)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("ControllerID", ControllerID);

      return dbManager.ExecuteQuery("SL_GetController");
    }

    /// <summary>
    /// Takes no parameters and returns the full list table from SL_GetControllerList.
    /// </summary>
    [WebMethod(Description = "Get Controller List")]
    public DataTable GetContollerList()
    {
      DbManager dbManager = new DbManager();

      return dbManager.ExecuteQuery("SL_GetControllerList");
    }

    /// <summary>
    /// Takes no parameters, like GetContollerList, and returns the table from
    /// SL_GetLuminaireStatusList.
    /// </summary>
    [WebMethod(Description = "GetLuminaireStatusList")]
    public DataTable GetLuminaireStatusList()
    {
      DbManager dbManager = new DbManager();

      return dbManager.ExecuteQuery("SL_GetLuminaireStatusList");
    }

    /// <summary>
    /// The luminaire is addressed by controller IP address, not by id. TurnOn is sent as an int and
    /// Dim as a float. The method returns void, so the result of ExecuteNonQuery is dropped and the
    /// client gets no success flag.
    /// </summary>
    [WebMethod(Description = "SetLuminaireStatus")]
    public void SetLuminaireStatus(string ControllerIPAddress, int Turnon, float Dim)
    {
      DbManager dbManager = new DbManager();
     
      dbManager.AddParameter("@ControllerIPAddress", ControllerIPAddress);
      dbManager.AddParameter("@TurnOn", Turnon);
      dbManager.AddParameter("@Dim", Dim);

      dbManager.ExecuteNonQuery("SL_SetLuminaireStatus");

      
    }

    [WebMethod(Description = "Set Controller Status")]
    public void SetControllerStatus(int ControllerID, int StatusID)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("@ControllerID", ControllerID);
      dbManager.AddParameter("@OPTModeID", StatusID);

      dbManager.ExecuteNonQuery("SL_SetControllerStatus");
    }

    /// <summary>
    /// Parameterless, like the other list reads. It returns the combined controller and luminaire
    /// status table.
    /// </summary>
    [WebMethod(Description = "Get Controller Luminaire Status")]
    public DataTable  GetControllerLuminaireStatus()
    {
      DbManager dbManager = new DbManager();

      return dbManager.ExecuteQuery("SL_GetControllerLuminaireStatusList");
    }

    /// <summary>
    /// A single luminaire id selects the row set that is returned.
    /// </summary>
    [WebMethod(Description = " Get Luminaire Status")]
    public DataTable GetLuminaireStatus(int LumID)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("LumID", LumID);

      return dbManager.ExecuteQuery("SL_GetLuminaireStatus");
    }

    /// <summary>
    /// The luminaire id and a DateTime window are sent as three parameters.
    /// GetAvaragePowerConsumption sends the same set and differs only in the command name.
    /// </summary>
    [WebMethod(Description = "Get Luminaire Power Consumption")]
    public DataTable  GetPowerConsumption(int LumId, DateTime Starttime, DateTime EndTime)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("LumId", LumId);
      dbManager.AddParameter("StartTime", Starttime);
      dbManager.AddParameter("EndTime", EndTime);


      return dbManager.ExecuteQuery("SL_GetLuminairePowerConsumption");
    }

    /// <summary>
    /// Takes the same arguments as GetPowerConsumption but executes SL_GetAvaragePowerConsumption.
    /// </summary>
    [WebMethod(Description = "Get Avagrage Power Consumption")]
    public DataTable GetAvaragePowerConsumption(int LumId, DateTime StartTime, DateTime EndTime)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("LumId", LumId);
      dbManager.AddParameter("StartTime", StartTime);
      dbManager.AddParameter("EndTime", EndTime);


      return dbManager.ExecuteQuery("SL_GetAvaragePowerConsumption");
    }

    /// <summary>
    /// Only the luminaire id is sent, with no time window, unlike the two consumption methods
    /// above.
    /// </summary>
    [WebMethod(Description = "Get Current Power Consumption")]
    public DataTable GetCurrentPowerConsumption(int LumID)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("@LumId", LumID);
      

      return dbManager.ExecuteQuery("SL_GetCurrentPowerConsumption");
    }

    /// <summary>
    /// The mode is chosen by its name string, whereas SetControllerStatus passes a numeric id. The
    /// result is discarded.
    /// </summary>
    [WebMethod(Description = "Set Controller OPT Mode")]
    public void SetControllerOPTMode(int ControllerID, string OPTModeName)
    {
      DbManager dbManager = new DbManager();

      dbManager.AddParameter("@ControllerID", ControllerID);
      dbManager.AddParameter("@OPTModeName", OPTModeName);

      dbManager.ExecuteNonQuery("SL_SetControllerOPTMode");
    }

  }
}

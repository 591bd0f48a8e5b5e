/*
 * Creates, updates, deletes and reads Time Space Diagram configurations and the per-signal-group
 * view settings attached to them. Each method builds its own DbManager, adds "@"-prefixed
 * parameters from its arguments and executes one named command, so calls share no state.
 * TSDCanvasInsConfiguration returns the ConfigurationID that the other methods take as input.
 * View-setting rows are deleted and updated by a long ID. TSDIsAreaIncludedInConfiguration is the
 * only method that reads an output parameter rather than a table or the bool from ExecuteNonQuery.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Data.SqlClient;

namespace Omnia.WebServices
{
  [WebService(Namespace = "http://omnia.elvovia.it/")]
  [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

  public class WS_TimeSpaceDiagram : System.Web.Services.WebService
  {
    /// <summary>
    /// The new id is read from the ConfigurationID column of the first returned row. If the table
    /// is null or empty, the column is missing, or the value does not parse, the method returns 0.
    /// Callers can only detect failure by that 0.
    /// </summary>
    [WebMethod(Description = "Insert a new Configuration for Time Space Diagram")]
    public int TSDCanvasInsConfiguration(String Description, int UserID, int ConfigurationType, int DefaultSpeed)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@Description", Description);
      dbManager.AddParameter("@UserID", UserID);
      dbManager.AddParameter("@ConfigurationType", ConfigurationType);
      dbManager.AddParameter("@DefaultSpeed", DefaultSpeed);

      DataTable dataTable = dbManager.ExecuteQuery("TSDCanvasInsConfiguration");

      // 0 is the fallback that survives every failure path below.
      int newConfigurationID = 0;
      if (dataTable != null)
        if (dataTable.Rows.Count > 0)
          try
          {
            // Converting with ToString and then int.Parse accepts any numeric column type. For
            // example, a value of 17 returns 17. A DBNull becomes an empty string, int.Parse
            // throws, and the empty catch leaves the result at 0.
            newConfigurationID = int.Parse(dataTable.Rows[0]["ConfigurationID"].ToString());
          }
          catch { }

      return newConfigurationID;
    }

    /// <summary>
    /// Deletes by ConfigurationID alone and returns the bool from ExecuteNonQuery.
    /// </summary>
    [WebMethod(Description = "Delete a Configuration for Time Space Diagram")]
    public bool TSDCanvasDelConfiguration(int ConfigurationID)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      return dbManager.ExecuteNonQuery("TSDCanvasDelConfiguration");
    }

    /// <summary>
    /// Unlike the insert, no UserID is sent. The same Description, type and default speed fields
    /// are overwritten for the given id.
    /// </summary>
    [WebMethod(Description = "Update a Configuration for Time Space Diagram")]
    public bool TSDCanvasUpdConfiguration(int ConfigurationID, String Description, int ConfigurationType, int DefaultSpeed)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@Description", Description);
      dbManager.AddParameter("@ConfigurationType", ConfigurationType);
      dbManager.AddParameter("@DefaultSpeed", DefaultSpeed);
      return dbManager.ExecuteNonQuery("TSDCanvasUpdConfiguration");
    }

    /// <summary>
    /// Uses a bit output parameter instead of a result set and executes
    /// TSDCanvasGetConfigurationTopology. The bool returned by ExecuteNonQuery is ignored. The
    /// answer is read from Result.Value after the call. If that value is null or DBNull, the
    /// unboxing cast throws instead of returning false.
    /// </summary>
    [WebMethod(Description = "Check if an Area and a Configuration share some Controls")]
    public bool TSDIsAreaIncludedInConfiguration(int ConfigurationID, int AreaID, int UserID)
    {
      // The local reference is kept so that Value can be read once execution has finished.
      SqlParameter Result = new SqlParameter("@Result", SqlDbType.Bit);
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@AreaId", AreaID);
      dbManager.AddParameter("@UserID", UserID);
      dbManager.AddParameter(Result, System.Data.ParameterDirection.Output);
      dbManager.ExecuteNonQuery("TSDCanvasGetConfigurationTopology");
      return (bool)Result.Value;
    }

    /// <summary>
    /// The ConfigurationID and UserID are both sent. The table is returned as ExecuteQuery produces
    /// it.
    /// </summary>
    [WebMethod(Description = "Get a Configuration for Time Space Diagram")]
    public DataTable TSDCanvasGetConfigurations(int ConfigurationID, int UserID)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@UserID", UserID);
      return dbManager.ExecuteQuery("TSDCanvasGetConfigurations");
    }

    /// <summary>
    /// An insert identifies the row by SignalGroupID and takes no ControllerID. Distance, velocity,
    /// direction and view order are all plain ints.
    /// </summary>
    [WebMethod(Description = "Insert a new Signal Group on a Configuration for Time Space Diagram")]
    public bool TSDCanvasInsViewSettings(int ConfigurationID, int ProgressID, int Direction, int Distance, int Velocity, int ViewOrder, int SignalGroupID)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@ProgressID", ProgressID);
      dbManager.AddParameter("@Direction", Direction);
      dbManager.AddParameter("@Distance", Distance);
      dbManager.AddParameter("@Velocity", Velocity);
      dbManager.AddParameter("@ViewOrder", ViewOrder);
      dbManager.AddParameter("@SignalGroupID", SignalGroupID);
      return dbManager.ExecuteNonQuery("TSDCanvasInsViewSettings");
    }

    /// <summary>
    /// Both the ConfigurationID and the long row ID are sent for the delete.
    /// </summary>
    [WebMethod(Description = "Delete a Signal Group on a Configuration for Time Space Diagram")]
    public bool TSDCanvasDelViewSettings(int ConfigurationID, long ID)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@ID", ID);
      return dbManager.ExecuteNonQuery("TSDCanvasDelViewSettings");
    }

    /// <summary>
    /// An update takes a ControllerID but no SignalGroupID, unlike the insert. The row is located
    /// by the long ID.
    /// </summary>
    [WebMethod(Description = "Update a Signal Group on a Configuration for Time Space Diagram")]
    public bool TSDCanvasUpdViewSettings(int ConfigurationID, int ControllerID, int ProgressID, int Direction, int Distance, int Velocity, int ViewOrder, long ID)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@ControllerID", ControllerID);
      dbManager.AddParameter("@ProgressID", ProgressID);
      dbManager.AddParameter("@Direction", Direction);
      dbManager.AddParameter("@Distance", Distance);
      dbManager.AddParameter("@Velocity", Velocity);
      dbManager.AddParameter("@ViewOrder", ViewOrder);
      dbManager.AddParameter("@ID", ID);
      return dbManager.ExecuteNonQuery("TSDCanvasUpdViewSettings");
    }

    /// <summary>
    /// Four int filters are sent. The matching view-setting rows come back unchanged from
    /// ExecuteQuery.
    /// </summary>
    [WebMethod(Description = "Get a Signal Group on a Configuration for Time Space Diagram")]
    public DataTable TSDCanvasGetViewSettings(int ConfigurationID, int ControllerID, int ProgressID, int ViewOrder)
    {
      DbManager dbManager = new DbManager();
      dbManager.AddParameter("@ConfigurationID", ConfigurationID);
      dbManager.AddParameter("@ControllerID", ControllerID);
      dbManager.AddParameter("@ProgressID", ProgressID);
      dbManager.AddParameter("@ViewOrder", ViewOrder);
      return dbManager.ExecuteQuery("TSDCanvasGetViewSettings");
    }
  }
}

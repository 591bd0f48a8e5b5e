using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using log4net;
using WebDesktopApp.WS_Corridor;
using System.Web.Security;
using Newtonsoft.Json.Linq;
using System.Net;
using System.IO;
using Braroro.Elvovia.TC.Libs.LockManger;
using log4net.Appender;
using CommonLibrary;

namespace WebDesktopApp
{
  public partial class CorridorEditHandler : OmniaBaseHandler
  {

    HttpContext _context;
    bool debugging = false;

    public override void ProcessRequest(HttpContext context)
    {
      base.ProcessRequest(context);

      _context = context;
      if (_context.Request["request"] != null)
      {
        switch (_context.Request["request"].ToString())
        {
          case "detailsCorridor":
            DetailsCorridor();
            break;
          case "createCorridor":
            CreateCorridor();
            break;
          case "editCorridor":
            UpdateCorridor();
            break;
          case "getSections":
            GetSections();
            break;
          case "createSection":
            CreateSection();
            break;
          case "detailsSection":
            DetailsSection();
            break;
          case "editSection":
            EditSection();
            break;
          case "deleteSection":
            DeleteSection();
            break;
          case "getConfiguredObjectForCorridor":
            GetConfiguredObjectForCorridor();
            break;
          case "getObjectsForSection":
            GetObjectsForSection();
            break;
          case "getDroppeObjectConfiguration":
            GetObjectForSectionDetails();
            break;
          case "saveAllData":
            SaveAllData();
            break;
          case "getAvailableBackground":
            GetAvailableBackground();
            break;
          case "getGeoJson":
            GetGeoJson();
            break;
          case "distinctarcs":
            int CorridorID = 0;
            int CorridorObjectID = 0;
            Int32.TryParse(_context.Request["corridorid"], out CorridorID);
            Int32.TryParse(_context.Request["corridorobjectid"], out CorridorObjectID);
            LoadDistinctArcs(CorridorID, CorridorObjectID);
            break;
          case "getArcsList":
            GetArcsList();
            break;                       
        }
      }
    }

    private void LoadDistinctArcs(int CorridorID, int CorridorObjectID)
    {
      List<DistinctArcs> arcs = new List<DistinctArcs>();
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();
      //get arcs list
      DataTable dt = WS.LoadDistinctArcs(CorridorID, CorridorObjectID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          DistinctArcs distinctArc = new DistinctArcs();
          distinctArc.DistinctConfigurationID = Convert.ToInt32(dr["DistinctConfigurationID"]);
          distinctArc.StreetName = dr["StreetName"] as string;
          arcs.Add(distinctArc);
        }
        DistinctArcsResponse distinctArcsResponse = new DistinctArcsResponse();
        distinctArcsResponse.list = arcs;
        distinctArcsResponse.Count = arcs.Count;
        _context.Response.ContentType = "application/json";
        _context.Response.Write(JsonConvert.SerializeObject(distinctArcsResponse));
        _context.Response.Flush();
        _context.Response.End();
      }
    }

    private void GetGeoJson()
    {
      List<JObject> list_geoJson = new List<JObject>();

      string url = _context.Request["url"];
      string jsonString = "";
      using (WebClient wc = new WebClient())
      {
        try
        {
          jsonString = wc.DownloadString(url);
        }
        catch (Exception ex)
        {
        }
      }
      _context.Response.Write(jsonString);
      _context.Response.Flush();
      _context.Response.End();
    }

    private void GetArcsList()
    {
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();

      int CorridorDistinctObjectInformationID = Convert.ToInt32(_context.Request["DistinctConfigurationID"]);
      //get arcs list
      DataTable dt = WS.LoadArcs(CorridorDistinctObjectInformationID);
      if(dt != null)
      {
        List<Arcs> arcs = new List<Arcs>();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          Arcs arc = new Arcs();
          arc.ConfigurationID = Convert.ToInt32(dr["ConfigurationID"]);
          arc.ArcID = dr["ArcID"] as string;
          arc.StreetName = dr["StreetName"] as string;
          arc.Collapsed = Convert.ToBoolean(dr["Collapsed"]);
          arc.TurnPoint = Convert.ToBoolean(dr["TurnPoint"]);
          arcs.Add(arc);
        }
        ArcsResponse arcsResponse = new ArcsResponse();
        arcsResponse.list = arcs;
        arcsResponse.Count = arcs.Count;
        _context.Response.ContentType = "application/json";
        _context.Response.Write(JsonConvert.SerializeObject(arcsResponse));
        _context.Response.Flush();
        _context.Response.End();
      }
    }

    private void GetAvailableBackground()
    {
      string path = HttpContext.Current.Server.MapPath("~/../WebData/Backgrounds/Corridors");
      if (debugging)
      {
        path = @"C:\Omnia\Web\WebData\Backgrounds\Corridors";
      }
      DirectoryInfo d = new DirectoryInfo(path);

      FileInfo[] Files = d.GetFiles("*.svg"); //Getting SVG files

      List<SVGFile> files = new List<SVGFile>();
      foreach (FileInfo file in Files)
      {
        SVGFile svge = new SVGFile();
        svge.Filename = file.Name;
        files.Add(svge);
      }

      SVGFileResponse Response = new SVGFileResponse();
      Response.list = files;
      Response.total = files.Count;
      _context.Response.ContentType = "application/json";
      _context.Response.Write(JsonConvert.SerializeObject(Response));
      _context.Response.Flush();
      _context.Response.End();
    }

    private void SaveAllData()
    {
      CorridorDetails corridorData = JsonConvert.DeserializeObject<CorridorDetails>(_context.Request["CorridorData"]);
      if (corridorData.CorridorID == 0)
      {
        CreateCorridor();
      }
      else
      {
        UpdateCorridor();
      }
    }

    #region GetObjects

    private void GetConfiguredObjectForCorridor()
    {
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();

      int CorridorID = 0;
      if (_context.Request["CorridorID"]!=null)
      {
        Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
      }
      List<ObjectDetails> list = new List<ObjectDetails>();
      DataTable dt = WS.GetControllerObjects(CorridorID);

      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          ControllerDetails cd = new ControllerDetails();
          cd.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          cd.description = dr["description"] as string;
          cd.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          cd.ObjectID = Convert.ToInt32(dr["ObjectID"]); 
          cd.OffsetX = dr["OffsetX"] != DBNull.Value ? Convert.ToSingle(dr["OffsetX"]) : Single.NaN;
          cd.OffsetY = dr["OffsetY"] != DBNull.Value ? Convert.ToSingle(dr["OffsetY"]) : Single.NaN;
          cd.iconCls = "icon-intersection";
          cd.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          cd.CustomValue = dr["CustomValue"] as string;
          cd.visible = Convert.ToBoolean(dr["Visible"]);
          cd.active = Convert.ToBoolean(dr["Active"]);
          cd.ControllerPlan = Convert.ToBoolean(dr["ControllerPlan"]);
          cd.OperativeMode = Convert.ToBoolean(dr["OperativeMode"]);
          cd.Parameters = "";
          if (dr["ProgressID"] != DBNull.Value)
          {
            cd.ProgressID = Convert.ToInt32(dr["ProgressID"]); 
          }
          list.Add(cd);
        }
      }

      dt = WS.GetCameraObjects(CorridorID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          CameraDetails cd = new CameraDetails();
          cd.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          cd.description = dr["description"] as string;
          cd.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          cd.ObjectID = Convert.ToInt32(dr["ObjectID"]);
          cd.OffsetX = dr["OffsetX"] != DBNull.Value ? Convert.ToSingle(dr["OffsetX"]) : Single.NaN;
          cd.OffsetY = dr["OffsetY"] != DBNull.Value ? Convert.ToSingle(dr["OffsetY"]) : Single.NaN;
          cd.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          cd.CustomValue = dr["CustomValue"] as string;
          cd.iconCls = "icon-camera";
          cd.visible = Convert.ToBoolean(dr["Visible"]);
          cd.active = Convert.ToBoolean(dr["Active"]);
          cd.Snapshot = Convert.ToBoolean(dr["Snapshot"]);
          cd.Parameters = "";
          if (dr["ProgressID"] != DBNull.Value)
          {
            cd.ProgressID = Convert.ToInt32(dr["ProgressID"]);
          }
          list.Add(cd);
        }
      }

      dt = WS.GetVMSObjects(CorridorID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          VMSDetails vms = new VMSDetails();
          vms.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          vms.description = dr["description"] as string;
          vms.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          vms.ObjectID = Convert.ToInt32(dr["ObjectID"]);
          vms.OffsetX = dr["OffsetX"] != DBNull.Value ? Convert.ToSingle(dr["OffsetX"]) : Single.NaN;
          vms.OffsetY = dr["OffsetY"] != DBNull.Value ? Convert.ToSingle(dr["OffsetY"]) : Single.NaN;
          vms.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          vms.CustomValue = dr["CustomValue"] as string;
          vms.iconCls = "icon-variablemessagesign";
          vms.visible = Convert.ToBoolean(dr["Visible"]);
          vms.active = Convert.ToBoolean(dr["Active"]);
          vms.MessageSign = Convert.ToBoolean(dr["MessageSign"]);
          vms.Parameters = "";
          if (dr["ProgressID"] != DBNull.Value)
          {
            vms.ProgressID = Convert.ToInt32(dr["ProgressID"]);
          }
          list.Add(vms);
        }
      }

      dt = WS.GetEnvSensorObjects(CorridorID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          EnvSensorDetails es = new EnvSensorDetails();
          es.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          es.description = dr["description"] as string;
          es.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          es.ObjectID = Convert.ToInt32(dr["ObjectID"]);
          es.OffsetX = dr["OffsetX"] != DBNull.Value ? Convert.ToSingle(dr["OffsetX"]) : Single.NaN;
          es.OffsetY = dr["OffsetY"] != DBNull.Value ? Convert.ToSingle(dr["OffsetY"]) : Single.NaN;
          es.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          es.CustomValue = dr["CustomValue"] as string;
          es.iconCls = "icon-environmentsensor";
          es.visible = Convert.ToBoolean(dr["Visible"]);
          es.active = Convert.ToBoolean(dr["Active"]);
          if (dr["ProgressID"] != DBNull.Value)
          {
            es.ProgressID = Convert.ToInt32(dr["ProgressID"]);
          }

          //get parameters
          DataTable ParameterDT = WS.GetEnvSensorObjectDetails(es.CorridorObjectID);
          JObject environmentMeasurement = new JObject();
          JObject environmentMeasurementLabel = new JObject();

          string Parameters = "";
          for (int j = 0; j < ParameterDT.Rows.Count; j++)
          {
            string ParameterName = ParameterDT.Rows[j]["ParameterName"] as string;
            bool ParameterValue = Convert.ToBoolean(ParameterDT.Rows[j]["ParameterValue"]);

            environmentMeasurement.Add(ParameterName, ParameterValue);

            string ParameterTranslated = (string)HttpContext.GetGlobalResourceObject("EnvironmentMeasures", ParameterName);
            environmentMeasurementLabel.Add(ParameterName, ParameterTranslated);

            Parameters += ParameterValue ? "[" + ParameterTranslated + "] " : "";
          }
          es.EnvironmentMeasurement = environmentMeasurement;
          es.EnvironmentMeasurementLabel = environmentMeasurementLabel;
          es.Parameters = Parameters;
          list.Add(es);
        }
      }

      dt = WS.GetLPRObjects(CorridorID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          LPRDetails l = new LPRDetails();
          l.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          l.description = dr["description"] as string;
          l.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          l.ObjectID = Convert.ToInt32(dr["ObjectID"]);
          l.OffsetX = dr["OffsetX"] != DBNull.Value ? Convert.ToSingle(dr["OffsetX"]) : Single.NaN;
          l.OffsetY = dr["OffsetY"] != DBNull.Value ? Convert.ToSingle(dr["OffsetY"]) : Single.NaN;
          l.Parameters = "";
          l.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          l.CustomValue = dr["CustomValue"] as string;
          l.iconCls = "icon-lprunit";
          l.visible = Convert.ToBoolean(dr["Visible"]);
          l.active = Convert.ToBoolean(dr["Active"]);
          if (dr["ProgressID"] != DBNull.Value)
          {
            l.ProgressID = Convert.ToInt32(dr["ProgressID"]);
          }
          list.Add(l);
        }
      }

      dt = WS.GetDetectionUnitObjects(CorridorID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          DetectionUnitDetails du = new DetectionUnitDetails();
          du.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          du.description = dr["description"] as string;
          du.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          du.ObjectID = Convert.ToInt32(dr["ObjectID"]);
          du.OffsetX = dr["OffsetX"] != DBNull.Value ? Convert.ToSingle(dr["OffsetX"]) : Single.NaN;
          du.OffsetY = dr["OffsetY"] != DBNull.Value ? Convert.ToSingle(dr["OffsetY"]) : Single.NaN;
          du.Parameters = " - ";
          du.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          du.CustomValue = dr["CustomValue"] as string;
          du.iconCls = "icon-detection-unit";
          du.visible = Convert.ToBoolean(dr["Visible"]);
          du.active = Convert.ToBoolean(dr["Active"]);
          if (dr["ProgressID"] != DBNull.Value)
          {
            du.ProgressID = Convert.ToInt32(dr["ProgressID"]);
          }

          DataTable ParameterDT = WS.GetDetectorForDetectionUnit(du.ObjectID, du.CorridorObjectID);
          JObject AssociatedDetector = new JObject();
          string ParametersText = "";
          for (int j = 0; j < ParameterDT.Rows.Count; j++)
          {
            string ParameterName = string.Empty;
            if (string.IsNullOrEmpty(ParameterDT.Rows[j]["ParameterName"] as string))
            {
              ParameterName = "Detector_" + ParameterDT.Rows[j]["ID"]?.ToString();
            }
            else
            {
              ParameterName = ParameterDT.Rows[j]["ParameterName"] as string;
            }
            bool ParameterValue = Convert.ToBoolean(ParameterDT.Rows[j]["ParameterValue"]);

            AssociatedDetector.Add(ParameterName, ParameterValue);
            ParametersText += ParameterValue ? "[" + ParameterName + "] " : "";
          }
          du.AssociatedDetector = AssociatedDetector;
          du.Parameters = ParametersText.TrimEnd(',');
          list.Add(du);
        }
      }

      dt = WS.GetPathObjects(CorridorID);
      if (dt != null)
      {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow dr = dt.Rows[i];
          PathDetails pd = new PathDetails();
          pd.CorridorObjectID = Convert.ToInt32(dr["CorridorObjectID"]);
          pd.description = WS.GetPathName(Convert.ToInt32(dr["ObjectID"]));
          pd.objecttypeid = Convert.ToInt32(dr["ObjectTypeID"]);
          pd.ObjectID = Convert.ToInt32(dr["ObjectID"]);
          pd.OffsetX = Single.NaN;
          pd.OffsetY = Single.NaN;
          pd.Parameters = "";
          pd.CustomVisibility = Convert.ToBoolean(dr["CustomVisibility"]);
          pd.CustomValue = "";
          pd.iconCls = "icon-path";
          pd.visible = Convert.ToBoolean(dr["Visible"]);
          pd.active = Convert.ToBoolean(dr["Active"]);
          pd.ShowRoadNames = Convert.ToBoolean(dr["ShowRoadNames"]);
          pd.Auxiliary = dr["Auxiliary"] != DBNull.Value && (dr["Auxiliary"] as string) != "" ? true : false;
          pd.LeftOrRight = dr["Auxiliary"] != DBNull.Value && (dr["Auxiliary"] as string) != "" ? (dr["Auxiliary"] as string) : "";
          pd.TurnOrEntry = dr["AuxiliaryType"] != DBNull.Value && (dr["AuxiliaryType"] as string) != "" ? (dr["AuxiliaryType"] as string) : "";
          if (dr["ProgressID"] != DBNull.Value)
          {
            pd.ProgressID = Convert.ToInt32(dr["ProgressID"]);
          }
          list.Add(pd);
        }
      }


      ObjectDetailsResponse Response = new ObjectDetailsResponse();

      var orderd = list.OrderBy(s => s.ProgressID);
      Response.list = orderd.ToList();
      Response.total = orderd.ToList().Count;
      _context.Response.ContentType = "application/json";
      _context.Response.Write(JsonConvert.SerializeObject(Response));
      _context.Response.Flush();
      _context.Response.End();
    }

    #endregion

    #region Update
    private bool UpdateLPR(SaveObjectDetails obj)
    {
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();
      bool success = true;
      try
      {

        //check if it has CustomVisibility parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }

        //check if it has CustomValue parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomValue").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }

        success = WS.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);
      }
      catch (Exception ex)
      {
        success = false;
      }

      return success;
    }

    private bool UpdateEnvironmentSensor(SaveObjectDetails obj)
    {
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();
      bool success = true;
      try
      {
        // check the environment parameters
        if (obj.EnvironmentMeasurement != null)
        {
          foreach (KeyValuePair<string, JToken> parameter in obj.EnvironmentMeasurement)
          {
            //check if it has this parameter
            if (WS.GetParameterValueForObject(obj.CorridorObjectID, parameter.Key).Rows.Count > 0)
            {
              success = WS.UpdateParameterForObject(obj.CorridorObjectID, parameter.Key, parameter.Value.ToString() );
            }
            else
            {
              success = WS.CreateParameterForObject(obj.CorridorObjectID, parameter.Key, parameter.Value.ToString());
            }
          }
        }

        //check if it has CustomVisibility parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }

        //check if it has CustomValue parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomValue").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }

        success = WS.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);
      }
      catch (Exception ex)
      {
        success = false;
      }

      return success;
    }

    private bool UpdateVMS(SaveObjectDetails obj)
    {
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();
      bool success = true;
      try
      {
        //check if it has MessageSign parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "MessageSign").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "MessageSign", obj.MessageSign.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "MessageSign", obj.MessageSign.ToString());
        }

        //check if it has CustomVisibility parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }

        //check if it has CustomValue parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomValue").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }

        success = WS.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);
      }
      catch (Exception ex)
      {
        success = false;
      }

      return success;
    }

    private bool UpdateCamera(SaveObjectDetails obj)
    {
      WS_Corridor.WS_Corridor WS = new WS_Corridor.WS_Corridor();
      bool success = true;
      try
      {
        //check if it has Snapshot parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "Snapshot").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "Snapshot", obj.Snapshot.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "Snapshot", obj.Snapshot.ToString());
        }
        //check if it has CustomVisibility parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
        }

        //check if it has CustomValue parameter
        if (WS.GetParameterValueForObject(obj.CorridorObjectID, "CustomValue").Rows.Count > 0)
        {
          success = WS.UpdateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }
        else
        {
          success = WS.CreateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
        }

        success = WS.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);
      }
      catch (Exception ex)
      {
        success = false;
      }

      return success;
    }
    #endregion

  }
}

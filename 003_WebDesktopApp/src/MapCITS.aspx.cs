/*
 * Hosts a map page and the server-side page methods its client script calls. The first request
 * sets the layout's center region to a border layout holding one script-defined panel. The master
 * page registers the map, OpenLayers and page scripts. Each static WebMethod builds a WS_Topology2
 * proxy per call. The read methods flatten the returned DataTable into an array of positional
 * object arrays, so the client must read fields by index. The save methods forward their arguments
 * to the service and return its boolean result.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

public partial class MapCITS : OMNIAPage {
    protected void Page_Load(object sender, EventArgs e) {
        PreRender += new EventHandler(MapCITS_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        // Layout is configured only on the first request; the framework version above is set on
        // every request.
        if (!IsPostBack) {
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }//if
    }//Page_Load

    private void MapCITS_PreRender(object sender, EventArgs e) {
        if (!IsPostBack) {

            // Scripts are registered through the master page rather than this page, and only on
            // the first request.
            OMNIA omnia = ((OMNIA)Master);
            omnia.RegisterClientScriptResourceInHeader("http://maps.google.com/maps/api/js?v=3.5&amp;sensor=false");

            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "openlayers2.12/OpenLayers.js");
            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/OmniaOpenLayersTooltTips.js&cache=1");
            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "openlayers2.12/OpenlayersPopupOverride.js&cache=1");

            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/OmniaGeoExtAction.js&cache=1");
            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/OmniaGeoJSONLayer.js&cache=0");
               
            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/OmniaVectorLayer.js&cache=1");

            omnia.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/Ext.ux.util.js&cache=1");
                        
            omnia.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=MapCITS.js");

        }//if
    }//MapCITS_PreRender

    public override string GetPageAccessFunctionCode() {
        return "MAPVIEW_ACCESS";
    }//GetPageAccessFunctionCode

    /// <summary>
    /// Returns one 12-element array per roadside unit row. A null table gives an empty array rather
    /// than null.
    /// </summary>
    [WebMethod]
    public static object[][] GetV2XRoadsideUnits() {
        WebDesktopApp.WS_Topology.WS_Topology2 ws = new WebDesktopApp.WS_Topology.WS_Topology2();
        DataTable dr = ws.WGetV2XRoadsideUnit(1, 1);
        System.Collections.ArrayList alreturn = new System.Collections.ArrayList();

        if (dr != null) {
            for (int i = 0; i < dr.Rows.Count; i++) {
                DataRow myrow = dr.Rows[i];
                string v2xrsuCode = "";
                string v2xrsuDescription = "";
                string v2xrsuAreaId = "";
                string v2xrsuModel = "";
                string v2xrsuStatusId = "";
                string v2xrsuStatus = "";
                int v2xrsuDBId = -1;

                // A missing or non-numeric ID leaves -1, since the parse failure is swallowed.
                if (myrow["V2XRoadsideUnitID"] != DBNull.Value) {
                    try {
                        v2xrsuDBId = int.Parse(myrow["V2XRoadsideUnitID"].ToString());
                    } catch {
                    }
                }
                if (myrow["Code"] != DBNull.Value)
                    v2xrsuCode = myrow["Code"].ToString();

                if (myrow["Description"] != DBNull.Value)
                    v2xrsuDescription = myrow["Description"].ToString();

                // Area, status ID and status are trimmed; code, description and model are passed
                // as stored.
                if (myrow["AreaID"] != DBNull.Value)
                    v2xrsuAreaId = myrow["AreaID"].ToString().Trim();

                if (myrow["Model"] != DBNull.Value)
                    v2xrsuModel = myrow["Model"].ToString();

                if (myrow["V2XRoadsideUnitStatusID"] != DBNull.Value) {
                    v2xrsuStatusId = myrow["V2XRoadsideUnitStatusID"].ToString().Trim();
                }
                if (myrow["Status"] != DBNull.Value) {
                    v2xrsuStatus = myrow["Status"].ToString().Trim();
                }

                // Element order: synthetic key, database ID, code, description, area, model,
                // status ID, status, status time, longitude, latitude, radius. The key "v2x-" plus
                // the row index is unique only within one response. The nullable casts unbox the
                // column value, so a non-null value must already be exactly a DateTime, double or
                // int; any other stored type throws and fails the whole call.
                alreturn.Add(new object[12] { "v2x-" + i.ToString(),
                    v2xrsuDBId,
                    v2xrsuCode,
                    v2xrsuDescription,
                    v2xrsuAreaId,
                    v2xrsuModel,
                    v2xrsuStatusId,
                    v2xrsuStatus,
                    (DateTime?)(myrow["StatusTime"] != DBNull.Value ? myrow["StatusTime"] : null),
                    (double?)(myrow["WGS84Longitude"] != DBNull.Value ? myrow["WGS84Longitude"] : null),
                    (double?)(myrow["WGS84Latitude"] != DBNull.Value ? myrow["WGS84Latitude"] : null),
                    (int?)(myrow["Radius"] != DBNull.Value ? myrow["Radius"] : null)

                });
            }
        }

        // ToArray with element type object[] builds a real object[][], which is why this cast
        // succeeds.
        return (object[][])alreturn.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Returns one array per command: ID (or -1 if missing or unparsable), name and description,
    /// with empty strings for null columns.
    /// </summary>
    [WebMethod]
    public static object[][] GetV2XRoadsideUnitCommands() {
        WebDesktopApp.WS_Topology.WS_Topology2 ws = new WebDesktopApp.WS_Topology.WS_Topology2();
        DataTable dr = ws.WGetV2XRoadsideUnitCommands();
        System.Collections.ArrayList alreturn = new System.Collections.ArrayList();

        if (dr != null) {
            for (int i = 0; i < dr.Rows.Count; i++) {
                DataRow myrow = dr.Rows[i];

                int commandId = -1;
                string commandName = "";
                string commandDescription = "";

                if (myrow["CommandID"] != DBNull.Value) {
                    try {
                        commandId = int.Parse(myrow["CommandID"].ToString());
                    } catch {
                    }
                }
                if (myrow["Name"] != DBNull.Value)
                    commandName = myrow["Name"].ToString();

                if (myrow["Description"] != DBNull.Value)
                    commandDescription = myrow["Description"].ToString();

                alreturn.Add(new object[] {
                    commandId,
                    commandName,
                    commandDescription
                });
            }
        }

        return (object[][])alreturn.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Returns one array per parameter: ID (or -1 if missing or unparsable) and key, with an empty
    /// key for a null column.
    /// </summary>
    [WebMethod]
    public static object[][] GetV2XRoadsideUnitParameters() {
        WebDesktopApp.WS_Topology.WS_Topology2 ws = new WebDesktopApp.WS_Topology.WS_Topology2();
        DataTable dr = ws.WGetV2XRoadsideUnitParameters();
        System.Collections.ArrayList alreturn = new System.Collections.ArrayList();

        if (dr != null) {
            for (int i = 0; i < dr.Rows.Count; i++) {
                DataRow myrow = dr.Rows[i];

                int parameterId = -1;
                string parameterKey = "";

                if (myrow["V2XRoadsideUnitParameterID"] != DBNull.Value) {
                    try {
                        parameterId = int.Parse(myrow["V2XRoadsideUnitParameterID"].ToString());
                    } catch {
                    }
                }
                if (myrow["ParameterKey"] != DBNull.Value)
                    parameterKey = myrow["ParameterKey"].ToString();
                                
                alreturn.Add(new object[] {
                    parameterId,
                    parameterKey
                });
            }
        }

        return (object[][])alreturn.ToArray(typeof(object[]));
    }


    /// <summary>
    /// Passes every argument through unchanged, except that the start date and time are merged into
    /// one string.
    /// </summary>
    [WebMethod]
    public static bool SaveV2XRoadsideUnitRequestDeviceCommad(string externalCode,
        int commandID,
        string modelPath,
        Nullable<int> downloadFileType,
        string downloadUrl,
        string downloadUsername,
        string downloadPassword,
        Nullable<int> downloadFileSize,
        string downloadFileName,
        string startDate, string startTime) {
        string confDate = "";
        // Both parts must be non-empty; otherwise confDate stays empty and is sent as "".
        if (startDate != null && startDate != "" && startTime != null && startTime != "") {
            string tr = "";            
            try {
                // Example: startTime "14:30" becomes "14:30:00", and confDate is startDate
                // reformatted as yyyy-MM-dd, a space, then that time. Parsing follows the server's
                // current culture. If either parse fails, confDate stays empty.
                DateTime dateTr = DateTime.Parse(startTime);
                tr = dateTr.ToString("HH:mm:ss");
                confDate = DateTime.Parse(startDate).ToString("yyyy-MM-dd") + " " + tr;
            } catch {
            }           
        }

        WebDesktopApp.WS_Topology.WS_Topology2 ws = new WebDesktopApp.WS_Topology.WS_Topology2();
        // The service's result is returned as is; exceptions from the proxy are not caught here.
        return ws.SaveV2XRoadsideUnitRequestDeviceCommad(externalCode,
            commandID,
            modelPath,
            downloadFileType,
            downloadUrl,
            downloadUsername,
            downloadPassword,
            downloadFileSize,
            downloadFileName,
            confDate);
    }

    /// <summary>
    /// Forwards the unit code, parameter ID and value unchanged and returns the service's result.
    /// </summary>
    [WebMethod]
    public static bool SaveV2XRoadsideUnitRequestDeviceParameter(string externalCode,
        int v2xRoadsideUnitParameterID,        
        string parameterValue) {
        WebDesktopApp.WS_Topology.WS_Topology2 ws = new WebDesktopApp.WS_Topology.WS_Topology2();
        return ws.SaveV2XRoadsideUnitRequestDeviceParameter(externalCode,
            v2xRoadsideUnitParameterID,
            parameterValue);
    }
    
}//MapCITS

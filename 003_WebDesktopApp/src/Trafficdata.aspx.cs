/*
 * Serves a traffic-data report page whose work is split between page load and a static web method.
 * Page_Load lays out an ExtJS shell with a selection tree on the west and a center panel holding
 * the report frame, and writes client-side variables taken from the query string and
 * configuration. The browser then calls GetIFrameParameters, which rebuilds the list of selected
 * elements, adds the newly picked object after checking that the chosen measurement fits its type,
 * looks the object up through the traffic-data web service and returns one delimited string for
 * the report frame. Selection state goes through ReadState/WriteState into session keys, falling
 * back to static fields when no session exists. SelectedType, SelectedId, Measure, MeasureName,
 * MeasureUnit, Multi and the unit label are plain statics shared by every request in the
 * application domain.
 */
using System;
using System.Web.Services;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Web.SessionState;
using System.Web;
using System.Web.Configuration;
using System.Configuration;
using System.Collections.Generic;

/// <summary>
/// Instance members only drive Page_Load; the web method and its helpers are static, so they reach
/// per-user state only through HttpContext.Current.Session.
/// </summary>
public class TrafficData : OMNIAPage
{
    // OMNIA Version
    public OMNIA.ExtJSVersion MyExtJsVersion = OMNIA.ExtJSVersion.v652;

    /// <summary>
    /// Legend table rebuilt on every load with Index, Legend, Color and IsProfile columns, all
    /// typed as string because no column type is given.
    /// </summary>
    protected DataTable _dtLegendSource;
    protected const int VIEW_GRID = 0;
    protected const int VIEW_CHART = 1;
    /// <summary>
    /// SELECTION_SINGLE (0) is compared against SelectionType in initArrayElements to decide
    /// whether earlier elements are kept or rebuilt.
    /// </summary>
    protected const int SELECTION_SINGLE = 0;
    protected const int SELECTION_MULTIPLE = 1;
    /// <summary>
    /// These static fields are not session-backed: one value is held for the whole application
    /// domain, and any later request overwrites it for all users.
    /// </summary>
    public static int SelectedItemIndex;
    public static bool SelectedItemShowProfile;
    public static int SelectedView;
    public static string _strMeasurementUnitLabel;
    public static string SelectedType;
    /// <summary>
    /// Set to -1 when the id query value is not an integer, which keeps Page_Load from writing the
    /// filter script that needs a positive id.
    /// </summary>
    private static int SelectedId;
    private static string Measure;
    private static string MeasureName;
    private static string MeasureUnit;
    /// <summary>
    /// Selection mode passed to GetIFrameParameters; initArrayElements copies it into
    /// SelectionType.
    /// </summary>
    private static int Multi;
    protected Controls_WestPanelExtended _westPanel;

    #region OVERRIDE OMNIAPageWebMethod

    /// <summary>
    /// Returns the access function code this page reports to its base class.
    /// </summary>
    public override String GetPageAccessFunctionCode()
    {
        return "TRAFFICDATA_ACCESS";
    }

    #endregion
    #region Page Events

    /// <summary>
    /// Runs on every request: layout, legend table and client script variables are rebuilt each
    /// time, while query-string parsing and the selection-tree context happen only on the first,
    /// non-postback load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "TrafficDataLabel").ToString();

        OMNIA MP = (OMNIA)Master;
        MP.FrameWorkVersion = MyExtJsVersion;

        // Only the west tree and center region are shown; the center uses a border layout so the
        // nested panel with region 'center' fills it with the existing element whose id is
        // trafficDataReportFrame.
        Layout.is4Layout = true;
        Layout.NorthRegion.Visible = false;
        Layout.WestRegion.Visible = true;
        Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
        Layout.WestRegion.Collapsed = false;
        Layout.WestRegion.AutoScroll = false;
        Layout.WestRegion.Width = 300;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("trafficDataReportFrame",
                                                                  @"new Ext.Panel({
					region:'center',
					contentEl: 'trafficDataReportFrame'
				})"));

        _dtLegendSource = new DataTable();
        _dtLegendSource.Columns.Add("Index");
        _dtLegendSource.Columns.Add("Legend");
        _dtLegendSource.Columns.Add("Color");
        _dtLegendSource.Columns.Add("IsProfile");

        if (!IsPostBack)
        {
            // Both object and id must be present; otherwise no selection state or filter script is
            // taken from the query string.
            if (Request.QueryString["object"] != null && Request.QueryString["id"] != null)
            {
                SelectedType = Request.QueryString["object"];
                try
                {
                    // int.Parse throws on malformed text, so any failure lands on -1.
                    SelectedId = int.Parse(Request.QueryString["id"]);
                }
                catch
                {
                    SelectedId = -1;
                }

                // An explicit value wins; without it the default measure depends on the object
                // type, and types not listed leave Measure with whatever the static held before.
                if (Request.QueryString["value"] != null)
                {
                    Measure = Request.QueryString["value"];
                }
                else
                {
                    switch (SelectedType)
                    {
                        case "detection_unit":
                        case "station":
                        case "arc":
                        case "path":
                            Measure = "flow";
                            break;
                        case "controller":
                            Measure = "stage";
                            break;
                    }
                }

                try
                {
                    // Parsing uses the server's current culture; an unparsable date falls back to
                    // the current time just like a missing one.
                    if (Request.QueryString["selDate"] != null)
                    {
                        SelectedDate = DateTime.Parse(Request.QueryString["selDate"].ToString());
                    }
                    else
                    {
                        SelectedDate = System.DateTime.Now;
                    }
                }
                catch
                {
                    SelectedDate = System.DateTime.Now;
                }

                // Ids of zero or below, including the -1 parse fallback, emit no filter script.
                if (SelectedId > 0)
                {
                    switch (SelectedType)
                    {
                        case "detection_unit":
                        case "station":
                        case "controller":
                        case "arc":
                        case "path":
                            // Client globals telling the script which object to preselect; the id
                            // goes in as trimmed text inside quotes.
                            string extScript =
                                @"
					var _sFilterObjId = '" + SelectedId.ToString().Trim() + @"';
					
					var _filterObjType = '" + SelectedType + @"'; ";

                            // Only these two types get an area lookup; a negative area from the
                            // topology service means _trafficDataAreaId is never declared for the
                            // page.
                            if (SelectedType == "controller" || SelectedType == "detection_unit")
                            {
                                // L'area viene passata per visualizzare tutti gli elementi dell'area di accesso dello user.
                                WebDesktopApp.WS_Topology.WS_Topology2 clsTopologyWS = new WebDesktopApp.WS_Topology.WS_Topology2();
                                int area = clsTopologyWS.GetDeviceArea(SelectedId, SelectedType);
                                if (area >= 0)
                                {
                                    extScript += @"
                                var _trafficDataAreaId = " + area.ToString().Trim() + @";";
                                }
                            }

                            // Inline script text is registered with false here, while the call
                            // with a file path further down passes true.
                            MP.RegisterClientScriptResourceInHeader(extScript, false);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Tells the west selection panel which context to load; set only on the first load.
            _westPanel.PanelContext = "trafficdata";
        }

        OMNIAPage pg = (OMNIAPage)Page;

        // A missing setting enables profiles; a present one goes through Convert.ToBoolean, so
        // "False" gives "var EnabledProfiles = false;" and text other than true or false throws
        // FormatException.
        if (ConfigurationManager.AppSettings["EnableTrafficDataProfiles"] != null)
        {
            String ewebs = " var EnabledProfiles = " + (Convert.ToBoolean(ConfigurationManager.AppSettings["EnableTrafficDataProfiles"]) == true ? "true" : "false") + "; ";
            pg.RegisterClientScriptResourceInHeader(ewebs, false);
        }
        else
        {
            pg.RegisterClientScriptResourceInHeader(" var EnabledProfiles = true; ", false);
        }

        pg.RegisterClientScriptResourceInHeader(" var IsClassifiable = false; ", false);
        pg.RegisterClientScriptResourceInHeader("Scripts/functions.js", true);

        // Registered under a fixed key, so the include is emitted once per page render.
        ClientScript.RegisterClientScriptInclude(GetType(), "TrafficDataExtInclude", "Scripts/TrafficData.js");
    }

    #endregion
    #region Private Methods

    /// <summary>
    /// Fallback storage used only when no session is available; in that case a single value is held
    /// for all callers.
    /// </summary>
    private static ArrayList _elements = new ArrayList();
    private static int _measurementType = -1;
    private static int _selectionType = SELECTION_SINGLE;
    private static DateTime _selectedDate = DateTime.Now;
    private static string _iFrameParametersState = "";
    private static string _measureTitle = "";

    private static HttpSessionState CurrentSession
    {
        // Null outside a request context or when the current request has no session.
        get { return HttpContext.Current != null ? HttpContext.Current.Session : null; }
    }

    /// <summary>
    /// Returns the session value only when it exists and is of type T; a missing key, a null entry
    /// or a value of another type yields the fallback, e.g. a string stored under the date key
    /// returns _selectedDate.
    /// </summary>
    private static T ReadState<T>(string key, T fallback)
    {
        HttpSessionState s = CurrentSession;
        return (s != null && s[key] is T) ? (T)s[key] : fallback;
    }

    /// <summary>
    /// Returns false when there is no session, which each setter below uses to write its static
    /// field instead.
    /// </summary>
    private static bool WriteState(string key, object value)
    {
        HttpSessionState s = CurrentSession;
        if (s == null) return false;
        s[key] = value;
        return true;
    }

    /// <summary>
    /// Hands out the live list kept in the session, creating and storing an empty one on first use,
    /// so Clear or Add on the result change the stored selection directly.
    /// </summary>
    public static ArrayList Elements
    {
        get
        {
            HttpSessionState s = CurrentSession;
            if (s == null) return _elements;
            ArrayList l = s["TrafficData.Elements"] as ArrayList;
            if (l == null) { l = new ArrayList(); s["TrafficData.Elements"] = l; }
            return l;
        }
        set { if (!WriteState("TrafficData.Elements", value)) _elements = value; }
    }

    public static int MeasurementType
    {
        get { return ReadState("TrafficData.MeasurementType", _measurementType); }
        set { if (!WriteState("TrafficData.MeasurementType", value)) _measurementType = value; }
    }

    public static int SelectionType
    {
        get { return ReadState("TrafficData.SelectionType", _selectionType); }
        set { if (!WriteState("TrafficData.SelectionType", value)) _selectionType = value; }
    }

    /// <summary>
    /// The fallback DateTime.Now is captured once when the type initializes, not on each read.
    /// </summary>
    public static DateTime SelectedDate
    {
        get { return ReadState("TrafficData.SelectedDate", _selectedDate); }
        set { if (!WriteState("TrafficData.SelectedDate", value)) _selectedDate = value; }
    }

    /// <summary>
    /// Holds the delimited string last built or received; buildIFrameParameters appends to it piece
    /// by piece, each append being a separate session write.
    /// </summary>
    private static string iFrameParameters
    {
        get { return ReadState("TrafficData.iFrameParameters", _iFrameParametersState); }
        set { if (!WriteState("TrafficData.iFrameParameters", value)) _iFrameParametersState = value; }
    }

    private static string MeasureTitle
    {
        get { return ReadState("TrafficData.MeasureTitle", _measureTitle); }
        set { if (!WriteState("TrafficData.MeasureTitle", value)) _measureTitle = value; }
    }

    /// <summary>
    /// Selects which traffic-data service call GetObjectInfo makes. Each member's ordinal matches
    /// the provider-type number GetIFrameParameters passes to AddElement for the same object kind
    /// (ARC is 7, PATH is 8), although the call sites use literal numbers.
    /// </summary>
    protected enum ElementTypes
    {
        DETECTOR,
        STATION,
        MOVEMENT,
        STAGE,
        ENVIRONMENT_SENSOR,
        PARKING,
        SIGNAL_GROUP,
        ARC,
        PATH
    };

    /// <summary>
    /// Element layout: [0] controller id, [1] provider type, [2] provider id, [3] description.
    /// Duplicates are matched on fields 1 to 3 by their string form, ignoring the controller id; a
    /// duplicate or a full list leaves everything unchanged, including SelectedItemIndex.
    /// </summary>
    private static void AddElement(int Controller, int ProviderType, int ProviderID, string Description)
    {
        Object[] element = new Object[]{Controller, ProviderType, ProviderID, Description};
        bool alreadyExists = false;

        ArrayList L = Elements;
        foreach (Object[] curr_element in L)
        {
            if (curr_element [1].ToString() == element [1].ToString() &&
                curr_element [2].ToString() == element [2].ToString() &&
                curr_element [3].ToString() == element [3].ToString())
            {
                alreadyExists = true;
                break;
            }
        }

        if (!alreadyExists)
        {
            // At most four elements unless the new one has provider type 7 (arc): with four
            // detectors listed a fifth detector is dropped, but arc variants are still appended as
            // fifth, sixth and so on.
            if ((L.Count < 4) || (ProviderType == 7))
            {
                L.Add(element);
                // The new element becomes the selected one with its profile view off; reassigning
                // Elements writes the list back, which the static fallback needs and which
                // re-stores the same reference in session.
                SelectedItemIndex = L.Count - 1;
                SelectedItemShowProfile = false;
                Elements = L;
            }
        }
    }

    /// <summary>
    /// Output is title, unit label, then five fields per element: provider type, controller id,
    /// provider id, measurement type, description, all joined by the separator. Title T, unit U and
    /// one element (type 1, controller 10, id 25, measure 3, description D) give
    /// T*?*?*U*?*?*1*?*?*10*?*?*25*?*?*3*?*?*D; an empty list gives T*?*?*U.
    /// </summary>
    private static void buildIFrameParameters()
    {
        String PARAM_SEPARATOR = @"*?*?*";
        iFrameParameters = "";
        for (int i = 0; i < Elements.Count; i++)
        {
            Object[] element = (Object[])Elements[i];
            int controllerId = int.Parse(element[0].ToString());
            int providerType = int.Parse(element[1].ToString());
            int providerId = int.Parse(element[2].ToString());
            string description = element[3].ToString();
            // A separator goes between elements only, never before the first.
            if (!iFrameParameters.Equals(""))
            {
                iFrameParameters += PARAM_SEPARATOR;
            }

            iFrameParameters += providerType.ToString().Trim() + PARAM_SEPARATOR + controllerId.ToString().Trim() + PARAM_SEPARATOR + providerId.ToString().Trim() + PARAM_SEPARATOR + MeasurementType.ToString().Trim() + PARAM_SEPARATOR + description;
        }
        // The header is prefixed after the loop, so the empty-string test above sees only element
        // text.
        iFrameParameters = MeasureTitle + PARAM_SEPARATOR + _strMeasurementUnitLabel + PARAM_SEPARATOR + iFrameParameters;
    }

    /// <summary>
    /// Resets the element list according to Multi. In single mode the earlier selection is dropped
    /// and the stored parameters emptied. In multiple mode the passed string is read as consecutive
    /// groups of five fields starting at its first field, each rebuilt through AddElement, so the
    /// dedupe rule and four-element cap apply again.
    /// </summary>
    public static void initArrayElements(string _iFrameParameters)
    {
        SelectionType = Multi;
        // Elements returns the live session list, so this empties the stored selection before any
        // rebuild.
        Elements.Clear();

        if (SelectionType == SELECTION_SINGLE)
        {
            iFrameParameters = "";
            return;
        }
        iFrameParameters = _iFrameParameters;
        if (iFrameParameters != "")
        {
            string[] _separator = { @"*?*?*" };
            String[] strArr = iFrameParameters.Split(_separator, StringSplitOptions.None);

            // Integer division ignores trailing fields: 12 fields give two groups and the last two
            // are dropped; fewer than five give none.
            int numberOfParams = strArr.Length / 5;

            for (int i = 0; i < numberOfParams; i++)
            {
                int j = i * 5;
                // An unparsable number stays -1 instead of aborting the group; field j+3, the
                // measurement type, is not read back.
                int controllerId = -1, providerType = -1, providerId = -1;

                try
                { providerType = int.Parse(strArr[j]); }
                catch { }
                try
                { controllerId = int.Parse(strArr[j + 1]); }
                catch { }

                try
                { providerId = int.Parse(strArr[j + 2]); }
                catch { }
                String description = strArr[j + 4];

                AddElement(controllerId, providerType, providerId, description);
            }
        }
    }

    /// <summary>
    /// Called by the client script on each pick. Order matters: the element list is rebuilt, the
    /// measure decoded, the switch may then discard the list if the measure does not fit the object
    /// type before adding the new object, and only then are the unit label and returned string
    /// built.
    /// </summary>
    [WebMethod]
    public static string GetIFrameParameters(string _selectedType, int _selectedId, string _Measure, string _MeasureName, string _MeasureUnit, int _multi, string _iFrameParameters)
    {

        // A change of object type discards the client's previous parameters, so one list never
        // mixes elements of different kinds.
        if (SelectedType != _selectedType)
        {
            _iFrameParameters = "";
            SelectedType = _selectedType;
        }

        SelectedId = _selectedId;
        Measure = _Measure;
        MeasureName = _MeasureName;
        MeasureUnit = _MeasureUnit;
        Multi = _multi;


        // Reads Multi set just above, so the static assignments must come before this call.
        initArrayElements(_iFrameParameters);

        // Sets MeasurementType and MeasureTitle before the compatibility checks below read
        // MeasurementType.
        DecodeMeasure();
        Object[] Data;

        switch (SelectedType)
        {
            case ("detector"):
            case ("station"):
                // A measurement not valid for detectors and stations empties the selection and
                // sets the type to -1, which later sends the unit label to its default branch.
                if (MeasurementType != (int)MeasuredValueIndex.IIntensity && MeasurementType != (int)MeasuredValueIndex.ISpeed && MeasurementType != (int)MeasuredValueIndex.IOccupancy && MeasurementType != (int)MeasuredValueIndex.IHeadway && MeasurementType != (int)MeasuredValueIndex.IGap && MeasurementType != (int)MeasuredValueIndex.ICount)
                {
                    Elements.Clear();
                    MeasurementType = -1;
                }
                Data = null;
                if (SelectedType == "detector")
                {
                    Data = GetObjectInfo(SelectedId, ElementTypes.DETECTOR);
                    
                }
                else
                {
                    Data = GetObjectInfo(SelectedId, ElementTypes.STATION);
                }
                // Only this branch checks for a missing object; detectors get provider type 0 and
                // stations 1.
                if (Data != null)
                {
                    AddElement((int)Data[0], (SelectedType == "detector" ? 0 : 1), (int)Data[1], (string)Data[2]);
                }

                break;
            case ("controller"):
                // Controllers accept only the stage measurement; anything else resets the list and
                // type before the controller is added with provider type 3.
                if (MeasurementType != (int)MeasuredValueIndex.IStages)
                {
                    Elements.Clear();
                    MeasurementType = -1;
                }
                Object[] DataC = GetObjectInfo(SelectedId, ElementTypes.STAGE);
                AddElement((int)DataC[0], 3, (int)DataC[1], (string)DataC[2]);

                break;
            case ("movement"):
                if (MeasurementType != (int)MeasuredValueIndex.IQueuesMaximum && MeasurementType != (int)MeasuredValueIndex.ISaturationFlows && MeasurementType != (int)MeasuredValueIndex.IQueuesStopsMaxBetweenCycles && MeasurementType != (int)MeasuredValueIndex.ICapacity)
                {
                    Elements.Clear();
                    MeasurementType = -1;
                }
                Object[] DataM = GetObjectInfo(SelectedId, ElementTypes.MOVEMENT);
                AddElement((int)DataM[0], 2, (int)DataM[1], (string)DataM[2]);
                break;
            // Parking, environment and signal-group picks keep the current measurement and list,
            // with no compatibility check.
            case ("parkinghouse"):
                Object[] DataP = GetObjectInfo(SelectedId, ElementTypes.PARKING);
                AddElement((int)DataP[0], 5, (int)DataP[1], (string)DataP[2]);
                break;
            case ("environment"):
                Object[] DataE = GetObjectInfo(SelectedId, ElementTypes.ENVIRONMENT_SENSOR);
                AddElement((int)DataE[0], 4, (int)DataE[1], (string)DataE[2]);
                break;
            case ("signalgroup"):
                Object[] DataSG = GetObjectInfo(SelectedId, ElementTypes.SIGNAL_GROUP);
                AddElement((int)DataSG[0], 6, (int)DataSG[1], (string)DataSG[2]);
                break;
            case ("arc"):

                if (MeasurementType != (int)MeasuredValueIndex.IIntensity && MeasurementType != (int)MeasuredValueIndex.ITravelTime && MeasurementType != (int)MeasuredValueIndex.ISpeed && MeasurementType != (int)MeasuredValueIndex.IDensity)
                {
                    Elements.Clear();
                    MeasurementType = -1;
                }
                WebDesktopApp.WS_TrafficData.WS_TrafficData2 clsTrafficDataWS = new WebDesktopApp.WS_TrafficData.WS_TrafficData2();
                // The first four entries are read as backup, upload, prediction and steps
                // settings; each non-empty setting adds its own variant of the same arc, told
                // apart by a localized suffix in the description so AddElement does not treat them
                // as duplicates.
                string[] remoteMeasures = clsTrafficDataWS.GetArcMeasuresParameters();
                string backup = remoteMeasures[0];
                string upload = remoteMeasures[1];
                string prediction = remoteMeasures[2];
                string steps = remoteMeasures[3];
                Object[] DataA = GetObjectInfo(SelectedId, ElementTypes.ARC);
                if (backup != "")
                {
                    string _backupGR = " (" + HttpContext.GetGlobalResourceObject("TrafficData", "InitialsObserved").ToString() + ")";
                    AddElement((int)DataA[0], 7, (int)DataA[1], (string)DataA[2] + _backupGR);
                }

                if (upload != "")
                {
                    string _uploadGR = " (" + HttpContext.GetGlobalResourceObject("TrafficData", "InitialsAssigned").ToString() + ")";
                    AddElement((int)DataA[0], 7, (int)DataA[1], (string)DataA[2] + _uploadGR);
                }

                if (prediction != "")
                {
                    // The opening parenthesis is closed after the step offset is appended below.
                    string _predictionGR = " (" + HttpContext.GetGlobalResourceObject("TrafficData", "InitialsPredicted").ToString();
                    int _steps = 1;
                    if (!int.TryParse(steps, out _steps)) _steps = 1;
                    int startIndex;
                    // The offset is the number after the last underscore, or the whole text when
                    // there is none; if it is not an integer, this break leaves the switch, so no
                    // predicted variants are added but the label and parameters are still built.
                    if (!int.TryParse(prediction.Remove(0, prediction.LastIndexOf("_") + 1), out startIndex)) { break; }
                    // One variant per step at multiples of the offset: offset 15 with steps 3
                    // gives suffixes 15, 30 and 45. Non-integer steps count as 1, zero or negative
                    // steps add none, and since arcs bypass the four-element cap every step is
                    // kept.
                    for (int i = 1; i <= _steps; i++)
                    {
                        AddElement((int)DataA[0], 7, (int)DataA[1], (string)DataA[2] + _predictionGR + (i * startIndex).ToString().Trim() + ")");
                    }
                }

                break;
            case ("path"):
                // Paths accept only these four measurements; others reset the list before the path
                // is added with provider type 8.
                if (MeasurementType != (int)MeasuredValueIndex.ISpeed && MeasurementType != (int)MeasuredValueIndex.ISaturationFlows && MeasurementType != (int)MeasuredValueIndex.ITravelTime && MeasurementType != (int)MeasuredValueIndex.IDensity)
                {
                    Elements.Clear();
                    MeasurementType = -1;
                }
                Object[] DataAC = GetObjectInfo(SelectedId, ElementTypes.PATH);
                AddElement((int)DataAC[0], 8, (int)DataAC[1], (string)DataAC[2]);
                break;
        }

        // Decode the measurement label
        DecodeMeasurementUnitLabel();

        // Impostazione del valore di iFrameParameters per inviare il messaggio all'iframe del report
        buildIFrameParameters();

        return iFrameParameters;


    }


    /// <summary>
    /// Creates a new service client per call and returns [controller id, object id, description],
    /// or null when the service returns no details.
    /// </summary>
    private static Object[] GetObjectInfo(int objectId, ElementTypes objectType)
    {
        WebDesktopApp.WS_TrafficData.WS_TrafficData2 clsTrafficDataWS = new WebDesktopApp.WS_TrafficData.WS_TrafficData2();
        WebDesktopApp.WS_TrafficData.WS_ObjectDetails details = null;

        switch (objectType)
        {
            case ElementTypes.DETECTOR:
                details = clsTrafficDataWS.GetDetectorDetails(objectId);
                break;
            case ElementTypes.STAGE:
                details = clsTrafficDataWS.GetControllerDetails(objectId);
                break;
            case ElementTypes.STATION:
                details = clsTrafficDataWS.GetStationDetails(objectId);
                break;
            case ElementTypes.MOVEMENT:
                details = clsTrafficDataWS.GetMovementDetails(objectId);
                break;
            case ElementTypes.PARKING:
                details = clsTrafficDataWS.GetParkingHouseDetails(objectId);
                break;
            case ElementTypes.ENVIRONMENT_SENSOR:
                details = clsTrafficDataWS.GetEnvironmentSensorDetails(objectId);
                break;
            case ElementTypes.SIGNAL_GROUP:
                details = clsTrafficDataWS.GetSignalGroupDetails(objectId);
                break;
            case ElementTypes.ARC:
                details = clsTrafficDataWS.GetArcDetails(objectId);
                break;
            case ElementTypes.PATH:
                details = clsTrafficDataWS.GetPathDetails(objectId);
                break;
        }

        if (details == null)
        {
            return null;
        }

        return (new Object[] { details._iControllerID, details._iObjectID, details._strDescription });
    }


    /// <summary>
    /// Does nothing when Measure is empty. Text that is not an integer leaves MeasurementType at
    /// its previous value, yet the title is still recomputed for that value. Measure is emptied
    /// afterwards so the same text is not decoded twice.
    /// </summary>
    private static void DecodeMeasure()
    {
        if (Measure.Length > 0)
        {
            try
            {
                MeasurementType = int.Parse(Measure);
            }
            catch { }

            MeasureTitle = getCurrentMeasureTitle(MeasurementType);
            Measure = "";
        }
    }


    /// <summary>
    /// Sets the static unit label from MeasurementType, localized with the culture name stored
    /// under the session's Culture key. The default branch, which also covers -1, looks MeasureUnit
    /// up without that culture and leaves the label empty when no unit was given.
    /// </summary>
    private static void DecodeMeasurementUnitLabel()
    {
        switch (MeasurementType)
        {
            case ((int)MeasuredValueIndex.IGap):
            case ((int)MeasuredValueIndex.IHeadway):
            case ((int)MeasuredValueIndex.IStages):
            case ((int)MeasuredValueIndex.ITravelTime):
                _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", "seconds",
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;

            case ((int)MeasuredValueIndex.IOccupancy):
            case ((int)MeasuredValueIndex.IGreenSplit):
            case ((int)MeasuredValueIndex.IParkingOccupancy):
            case 24:
                _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", "percentage",
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;

            case ((int)MeasuredValueIndex.ICount):
            case ((int)MeasuredValueIndex.IQueuesMaximum):
            case ((int)MeasuredValueIndex.IQueuesStopsMaxBetweenCycles):
                _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", "vehicles",
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IIntensity):
            case ((int)MeasuredValueIndex.ISaturationFlows):
                _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", "vehicleHour",
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.ISpeed):
                _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", "km-hour",
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IDensity):
                _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", "vehicleKmLane",
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            default:
                _strMeasurementUnitLabel = "";
                if (MeasureUnit != null && MeasureUnit != "")
                    _strMeasurementUnitLabel = HttpContext.GetGlobalResourceObject("TrafficData", MeasureUnit).ToString();
                break;
        }
    }

    /// <summary>
    /// Maps a measurement index to its localized title. Unlisted indexes use MeasureName as the key
    /// in the EnvironmentMeasures resources and append the unit in parentheses, so name N and unit
    /// U give the title of N followed by (label of U); with no name the title is empty.
    /// </summary>
    private static string getCurrentMeasureTitle(int measureType)
    {
        string measureTitle = "";

        switch (measureType)
        {
            case ((int)MeasuredValueIndex.IGap):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementGap",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IHeadway):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementHeadway",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IOccupancy):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementOccupancy",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.ISpeed):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementSpeed",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IIntensity):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementVehicles",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.ICount):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementVehiclesCount",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IQueuesMaximum):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementQueues",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IQueuesStopsMaxBetweenCycles):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementQueuesStops",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.ISaturationFlows):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementSaturationFlows",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.ICapacity):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "Capacity",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IStages):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementStages",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IParkingOccupancy):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementParkingOccupancy",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IGreenSplit):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "GreenSplit",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.ITravelTime):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementTravelTime",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            case ((int)MeasuredValueIndex.IDensity):
                measureTitle = HttpContext.GetGlobalResourceObject("Menuresources", "TrafficDataMeasurementDensity",
                    new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                break;
            default:
                measureTitle = "";
                if (MeasureName != null && MeasureName != "")
                {
                    measureTitle = HttpContext.GetGlobalResourceObject("EnvironmentMeasures", MeasureName,
                        new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
                    if (MeasureUnit != null && MeasureUnit != "")
                    {
                        measureTitle += " (" + HttpContext.GetGlobalResourceObject("TrafficData", MeasureUnit,
                            new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString() + ")";
                    }
                }
                break;
        }

        return measureTitle;
    }
    #endregion
}

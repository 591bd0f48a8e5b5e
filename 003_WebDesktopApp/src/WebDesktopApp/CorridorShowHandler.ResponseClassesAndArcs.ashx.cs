/*
 * Defines the JSON shapes a corridor display handler sends to its client, and five request actions
 * that fill some of them from the WS_Corridor web service. Each action reads its inputs from
 * _context.Request, calls one or more service methods that return a DataTable, maps each row to a
 * JObject or a typed class, serializes the result with Json.NET and writes it to
 * _context.Response. All five actions then end the response, so each one must be the last step of
 * the request that runs it. GetDistinctArcs makes further service calls for every row it reads, to
 * fetch the path name and the arcs inside each distinct arc. GetSortConditions and
 * translateToValidPropertyValue turn client sort input into ORDER BY style text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Security.Principal;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Corridor;
using System.Data;
using System.Drawing;
using Newtonsoft.Json.Converters;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for CorridorShowHandler
    /// </summary>
    public partial class CorridorShowHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Envelope written by GetDistinctArcs. total is set from list.Count, so it always equals
        /// the number of entries sent.
        /// </summary>
        public class ObjectDistincArcsResponse
        {
            public List<DistinctArc> list { get; set; }
            public int total { get; set; }
        }

        /// <summary>
        /// Envelope written by GetCollapsedArcs. total is likewise taken from list.Count.
        /// </summary>
        public class ObjectCollapsedArcsResponse
        {
            public List<CollapsedArc> list { get; set; }
            public int total { get; set; }
        }
        public class ArcColorsResponse
        {
            public int total { get; set; }
            /// <summary>
            /// A public field with an initializer, so a new instance serializes "list" as an empty
            /// array rather than null. Json.NET serializes public fields as well as properties.
            /// </summary>
            public List<ArcColor> list = new List<ArcColor>();
        }

        /// <summary>
        /// One coloured arc. selectedMeasureValue is kept as a string, so the client receives the
        /// measure as text.
        /// </summary>
        public class ArcColor
        {
            // Arc identifier
            public string vendor_id { get; set; }
            // Description
            public string description { get; set; }
            // Progressive code
            public int progressID { get; set; }
            // Configuration ID
            public int ConfigurationID { get; set; }
            // Value of selected measure parameter
            public string selectedMeasureValue { get; set; }
        }

        /// <summary>
        /// Wraps one file name. The response class below carries a list of these together with a
        /// count.
        /// </summary>
        public class SVGDestinationNodeFile
        {
            public string Filename { get; set; }
        }

        public class SVGDestinationNodeFileResponse
        {
            public List<SVGDestinationNodeFile> list { get; set; }
            public int total { get; set; }
        }

        public class ArcDetailsResponse
        {
            public int total { get; set; }
            /// <summary>
            /// Initialized like ArcColorsResponse.list, so it is never null on a fresh instance.
            /// </summary>
            public List<ArcDetails> list = new List<ArcDetails>();
        }

        public class ArcDetails
        {
            // Arc identifier
            public string vendor_id { get; set; }
            // Description
            public string description { get; set; }
            // Length
            public int length { get; set; }
            // Progressive code
            public int progressID { get; set; }
            // Number of lanes in positive direction
            public int lanes { get; set; }
            // Number of lanes in opposite direction
            public int opposite_lanes { get; set; }
            // Oneway or not
            public bool oneway { get; set; }
            // Configuration ID
            public int ConfigurationID { get; set; }

            /// <summary>
            /// Destination node of the arc, kept as free text.
            /// </summary>
            public string DestinationNode { get; set; }

        }


        /// <summary>
        /// Root of a three-level colour tree: data source type, then sample type, then the colour
        /// bounds of that sample type.
        /// </summary>
        public class ColorsResponse
        {
            public List<DataSourceTypeColors> dstColors { get; set; }
        }

        public class DataSourceTypeColors
        {
            // Filed description
            public string description { get; set; }
            // Bounds associated to the current sample type on the current data source.
            public List<SampleTypeColors> stcColors { get; set; }
        }

        public class SampleTypeColors
        {
            // Filed description
            public string description { get; set; }
            // Bounds associated to the current sample type on the current data source.
            public List<ColorBounds> bounds { get; set; }
        }

        /// <summary>
        /// One colour band. min and max are integers, and order ranks the band within its group.
        /// </summary>
        public class ColorBounds
        {
            //Web color code for the current bound
            public String hexColor { get; set; }
            // Bound's description.
            public String descr { get; set; }
            // A number that indicate the order within a group. (ALARMs may be more critical then WARNINGs and so on)
            public int order { get; set; }
            // Lower bound of the range
            public int min { get; set; }
            // Upper bound of the range
            public int max { get; set; }
        }

        /// <summary>
        /// columnName names the stored counter column, and xmlValue holds the colouring rules as
        /// XML text.
        /// </summary>
        public class SampleType
        {
            // Sample type's unique ID.
            public int id { get; set; }
            // Filed description.
            public String description { get; set; }
            // DB column name where counter is stored.
            public String columnName { get; set; }
            // xml description for the coloring rules.
            public String xmlValue { get; set; }
        }
        public class SampleTypeResponse
        {
            public List<SampleType> list { get; set; }
            public int total { get; set; }
        }
        /// <summary>
        /// tableName names the table that holds the sample type descriptions for this data source.
        /// </summary>
        public class DataSourceType
        {
            // unique ID.
            public int id { get; set; }
            // Data source (valued by the user) description
            public String description { get; set; }
            // The name of the DB table containing the sample type's description
            public String tableName { get; set; }
        }
        public class DataSourceTypeResponse
        {
            public List<DataSourceType> list { get; set; }
            public int total { get; set; }
        }

        /// <summary>
        /// translateToValidPropertyValue accepts exactly the three property names of this class as
        /// sort keys.
        /// </summary>
        public class CorridorDetails
        {
            // Corridor identifier
            public int CorridorID { get; set; }
            public string CorridorName { get; set; }
            public string Background { get; set; }

        }

        public class CorridorDetailsResponse
        {
            public List<CorridorDetails> list { get; set; }
            public int total { get; set; }
        }

        // 
        // Summary description for GenerericObjectDetails
        // 
        public class GenerericObjectDetails
        {
            /// <summary>
            /// Carries the placement and label settings of an object in a corridor, followed by
            /// optional fields for each device kind. Fields that do not apply to the object's kind
            /// keep their defaults.
            /// </summary>
            public int CorridorObjectID { get; set; }
            public int ObjectID { get; set; }
            public int ObjectTypeID { get; set; }
            public bool Visible { get; set; }
            public bool Active { get; set; }
            /// <summary>
            /// Offsets and resize percentages are relative placement values used when drawing the
            /// object and its tooltip.
            /// </summary>
            public float OffsetX { get; set; }
            public float OffsetY { get; set; }
            public float TooltipOffsetX { get; set; }
            public float TooltipOffsetY { get; set; }
            public int TooltipResizePercentage { get; set; }
            public float LabelOffsetX { get; set; }
            public float LabelOffsetY { get; set; }
            public bool LabelVisibility { get; set; }
            // Label text color
            public String LabelColor { get; set; }
            // Offset rotation in degree
            public int OffsetRotation { get; set; }
            // Object Description
            public String Description { get; set; }
            // Object Code
            public String Code { get; set; }
            // Object Icon code
            public String iconCls { get; set; }
            // Object type (controller, road, alarm, etc)
            public String omniatype { get; set; }
            // Severity in case of alarm object type
            public String Severity { get; set; }
            // Layerid, parent of alarm
            public String layerid { get; set; }
            // Timestamp
            public Nullable<DateTime> date { get; set; }
            // Intersection Object extensions
            public int AreaID { get; set; }
            public int IntersectionID { get; set; }
            public String ControllerExternalCode { get; set; }
            public String ControllerType { get; set; }
            public String ControllerDescription { get; set; }
            public String IntersectionDescription { get; set; }
            public String CameraExternalCode { get; set; }
            public String CameraType { get; set; }
            public String CameraDescription { get; set; }

            public String LprUnitExternalCode { get; set; }
            public String LprUnitType { get; set; }
            public String LprUnitDescription { get; set; }

            public String EnvironemntSensorExternalCode { get; set; }
            public String EnvironmentSensorType { get; set; }
            public String EnvironmentSensorDescription { get; set; }

            public String DetectionUnitExternalCode { get; set; }
            public String DetectionUnitType { get; set; }
            public String DetectionUnitdescription { get; set; }

            public String VariableMessageSignExternalCode { get; set; }
            public String VariableMessageSignType { get; set; }
            public String VariableMessageSignDescription { get; set; }
            /// <summary>
            /// Counters of alarms, work-on-site entries and acknowledgements linked to the object.
            /// </summary>
            public int ActiveAlarms { get; set; }
            public int ActiveWorkOnSite { get; set; }
            public int Acknowledge { get; set; }
            public int ActiveManualAlarms { get; set; }
            public int LastWorkOnSiteID { get; set; }

            //il GUID univoco di questa istanza di oggetto, comprensiva di tutte le informazioni interne allo stesso
            //cioè i vari oggetti liste, bottoni etc etc associati
            public String GUID { get; set; }

            //scelta del titolo da associare all'iframe e alla relativa finestra.
            public String Title { get; set; }
        }
        // Summary description for GenericObjectDetailsResponse
        // 
        public class GenericObjectDetailsResponse
        {
            /// <summary>
            /// Same list-plus-total pattern as the other envelopes. list stays null until it is
            /// assigned.
            /// </summary>
            public List<GenerericObjectDetails> list { get; set; }
            public int total { get; set; }
        }

        public class ArcAssociationGUID
        {
            /// <summary>
            /// Pairs an arc's vendor_id with a GUID, in the same way AssociationGUID pairs a
            /// corridor object with one.
            /// </summary>
            public string vendor_id { get; set; }
            public string GUID { get; set; }
        }

        public class CollapsedArc
        {
            /// <summary>
            /// Flat arc row from GetCollapsedArcs. ArcID and ArcIDToShow are ints here, while
            /// SingleArc keeps them as strings, so the service must return integer-convertible
            /// values for them.
            /// </summary>
            public int ConfigurationID { get; set; }
            public int DistinctConfigurationID { get; set; }
            public string StreetName { get; set; }
            public int ArcID { get; set; }
            public int ProgressID { get; set; }
            public float ArcLength { get; set; }
            public int ArcIDToShow { get; set; }
            public bool Fixed { get; set; }
            public int CorridorObjectID { get; set; }
        }

        public class DistinctArc
        {
            /// <summary>
            /// Position is 1-based and restarts at 1 for each new CorridorObjectID, counting rows
            /// in the order the service returns them.
            /// </summary>
            public int Position { get; set; }
            public string PathName { get; set; }
            public int DistinctConfigurationID { get; set; }
            public string StreetName { get; set; }
            public int CorridorObjectID { get; set; }
            /// <summary>
            /// Filled from the row's ObjectID, the same value that is passed to GetPathName to get
            /// PathName.
            /// </summary>
            public int GartatroPathID { get; set; }
            public float TotalLength { get; set; }
            public bool ShowRoadNames { get; set; }
            public List<SingleArc> Arcs { get; set; }
            public bool Auxiliary { get; set; }
            /// <summary>
            /// son i distinct free flow:    Reach,Diverge,OnRamp,OffRamp
            /// </summary>
            public string LeftRight { get; set; }
            public string EntryTurn { get; set; }
            /// <summary>
            /// Set to the same value as Position in GetDistinctArcs.
            /// </summary>
            public int TurnPointPosition { get; set; }
        }

        public class SingleArc
        {
            /// <summary>
            /// One arc inside a DistinctArc. The start and end coordinates are copied as floats
            /// from the service row.
            /// </summary>
            public int ConfigurationID { get; set; }
            public string ArcID { get; set; }
            public int Lanes { get; set; }
            public float ArcLength { get; set; }
            public float xStart { get; set; }
            public float yStart { get; set; }
            public float xEnd { get; set; }
            public float yEnd { get; set; }
            public bool TurnPoint { get; set; }
            /// <summary>
            /// Computed in GetDistinctArcs from TurnPoint and from the arc's index in its list.
            /// </summary>
            public bool IsTurnable { get; set; }
            public int ProgressID { get; set; }
            public bool TurnCommon { get; set; }
            /// <summary>
            /// 0 means no parent. This covers both a database null and an empty string.
            /// </summary>
            public int TurnCommonParent { get; set; }
            /// <summary>
            /// Falls back to ArcID when the database value is null.
            /// </summary>
            public string ArcIDToShow { get; set; }
        }

        public partial class AssociationGUID
        {
            /// <summary>
            /// Partial declaration. It pairs a corridor object ID with a GUID.
            /// </summary>
            public int CorridorObjectID { get; set; }
            public string GUID { get; set; }
        }

        /// <summary>
        /// This method produces string from parsed JSON "stringSort" value and stores it into function retrun.
        /// </summary>
        /// <param name="stringSort">Parsed "stringSort" value in JSON format which contains sorting parameters.</param>
        /// <returns>If parameter is not empty it returns string with the sorting condition.</returns>
        private string GetSortConditions(string stringSort)
        {

            //sorting
            ArrayList arrSort = new ArrayList();
            // A null sort string skips parsing, so the method returns null.
            if (stringSort != null)
            {
                // Expects a JSON array of objects, each with "property" and "direction" keys. If a
                // key is missing, the dynamic member access throws instead of skipping that entry.
                List<dynamic> jsonSort = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                // Each entry becomes "property direction". For example,
                // [{"property":"CorridorName","direction":"ASC"},{"property":"CorridorID","direction":"DESC"}]
                // gives "CorridorName ASC" and "CorridorID DESC".
                for (int j = 0; j < jsonSort.Count; j++)
                    arrSort.Add((string)(jsonSort[j]["property"].Value + " " + jsonSort[j]["direction"].Value));
            }
            // An empty JSON array adds nothing, so it also returns null rather than an empty
            // string.
            if (arrSort.Count > 0)
            {

                // ToArray(typeof(string)) yields a string[] that String.Join can use. The example
                // above yields "CorridorName ASC, CorridorID DESC".
                return String.Join(", ", (String[])arrSort.ToArray(typeof(string)));
            }
            return null;
        }


        /// <summary>
        /// Translate client valid sorting input to valid database sorting format.
        /// </summary>
        /// <param name="rawPropertyValue">Range of values: (CorridorID|CorridorName|Background)</param>
        /// <returns>Returns proper database collumn for sorting.</returns>
        private String translateToValidPropertyValue(String rawPropertyValue)
        {
            // default vallue
            string fieldStr = String.Empty;

            // determine the valid property name and store it to the fieldStr value
            switch (rawPropertyValue)
            {
                // The match is exact and case-sensitive. "CorridorName" maps to "C.CorridorName",
                // while "corridorname" or any other value falls through and returns String.Empty.
                case "CorridorID":
                    fieldStr = "C.CorridorID";
                    break;
                case "CorridorName":
                    fieldStr = "C.CorridorName";
                    break;
                case "Background":
                    fieldStr = "C.Background";
                    break;
            }
            return fieldStr;
        }

        /// <summary>
        /// Method to get paramName and paramValue from Table Program, also get negativeOffset for arc tables
        /// </summary>
        private void GetTables()
        {
            // Returns a JSON array with one object per row of the service's table list. Each
            // object holds ParamName, ParamValue and a NegativeOffset string.
            WS_Corridor.WS_Corridor ws_C = new WS_Corridor.WS_Corridor();
            JArray arrT = new JArray();
            String outRespT = String.Empty;

            DataTable dt = ws_C.GetTablesList();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow currRow = dt.Rows[i];

                    // An empty table is the default, so a ParamName outside the four cases below
                    // takes the zero-row branch and gets NegativeOffset "".
                    DataTable negOffsetDT = new DataTable();

                    JObject jsonObjRowT = new JObject();
                    // "as string" turns a database null into null, which is written as JSON null.
                    jsonObjRowT.Add("ParamName", currRow["ParamName"] as string);
                    jsonObjRowT.Add("ParamValue", currRow["ParamValue"] as string);

                    // Four parameter names are mapped to the key the service expects for
                    // negative-offset lookup. For example, "ArcPredTableShortTerm" is looked up as
                    // "ArcPre".
                    switch (currRow["ParamName"] as string)
                    {
                        case "ArcAsnTable":
                            negOffsetDT = ws_C.GetTableNegativeOffset("ArcAsn");
                            break;
                        case "ArcMeasTable":
                            negOffsetDT = ws_C.GetTableNegativeOffset("ArcMeas");
                            break;
                        case "ArcObsTable":
                            negOffsetDT = ws_C.GetTableNegativeOffset("ArcObs");
                            break;
                        case "ArcPredTableShortTerm":
                            negOffsetDT = ws_C.GetTableNegativeOffset("ArcPre");
                            break;
                    }

                    // A null result and an empty result both give NegativeOffset "", so every
                    // emitted object has that key.
                    if (negOffsetDT != null)
                    {
                        if (negOffsetDT.Rows.Count > 0)
                        {
                            for (int j = 0; j < negOffsetDT.Rows.Count; j++)
                            {
                                DataRow currRowN = negOffsetDT.Rows[j];
                                // The offset is taken from the ParamValue column of the
                                // negative-offset table.
                                jsonObjRowT.Add("NegativeOffset", currRowN["ParamValue"] as string);
                            }
                        }
                        else
                        {
                            jsonObjRowT.Add("NegativeOffset", "");
                        }
                    }
                    else
                    {
                        jsonObjRowT.Add("NegativeOffset", "");
                    }

                    arrT.Add(jsonObjRowT);
                }
            }

            outRespT = JsonConvert.SerializeObject(arrT);
            if (outRespT == string.Empty) outRespT = "[]";
            // The body is written without setting ContentType, unlike GetDistinctArcs and
            // GetCollapsedArcs.
            _context.Response.Write(outRespT);
            // Ends the response, so nothing written later reaches the client. In ASP.NET this also
            // stops the rest of the request's execution.
            _context.Response.End();
        }

        /// <summary>
        /// Method for get status(speed & time_travel) for status map for specific arc
        /// </summary>
        private void GetStatus()
        {
            // Returns speed and travel time per arc for the arcs named in PathIDList, read from
            // the table named in Table.
            WS_Corridor.WS_Corridor ws_C = new WS_Corridor.WS_Corridor();
            JArray arrSt = new JArray();
            String outRespSt = String.Empty;

            String pathIDList = _context.Request["PathIDList"];
            String tableInfo = _context.Request["Table"];
            // Convert.ToDateTime parses with the current culture. A missing Interval gives
            // DateTime.MinValue, and an unparsable one throws FormatException.
            DateTime convDate = Convert.ToDateTime(_context.Request["Interval"]);
            String passedVariable = _context.Request["variable"];
            String passedCtx = _context.Request["ctx"];
            // A missing negativeOffset converts to 0, while non-numeric text throws
            // FormatException.
            int negativeOffset = Convert.ToInt32(_context.Request["negativeOffset"]);

            // Passes the interval and the offset to the service unchanged. The service chooses the
            // sample time from them.
            DataTable dt = ws_C.GetArcStatus(pathIDList, tableInfo, convDate, negativeOffset);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow currRow = dt.Rows[i];

                    JObject jsonObjRowSt = new JObject();
                    jsonObjRowSt.Add("ArcID", currRow["ID_ARC"] as string);
                    // Convert.ToSingle throws InvalidCastException on a database null, so speed
                    // and t_time must be present in every row.
                    jsonObjRowSt.Add("Speed", Convert.ToSingle(currRow["speed"]));
                    jsonObjRowSt.Add("Time", Convert.ToSingle(currRow["t_time"]));
                    // variable and ctx are copied unchanged from the request into every row, so
                    // each row carries the caller's own tags.
                    jsonObjRowSt.Add("variable", passedVariable);
                    jsonObjRowSt.Add("ctx", passedCtx);

                    arrSt.Add(jsonObjRowSt);
                }
            }

            outRespSt = JsonConvert.SerializeObject(arrSt);
            if (outRespSt == string.Empty) outRespSt = "[]";
            _context.Response.Write(outRespSt);
            _context.Response.End();
        }

        /// <summary>
        /// Method for get colors for status map
        /// </summary>
        private void GetStatusColors()
        {

            // Returns every status colour row the service provides. The method reads no request
            // parameters.
            WS_Corridor.WS_Corridor ws_C = new WS_Corridor.WS_Corridor();
            JArray arrColor = new JArray();
            String outRespColor = String.Empty;

            DataTable dt = ws_C.GetStatusColors();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow currRow = dt.Rows[i];

                    JObject jsonObjRowSt = new JObject();
                    // ColorID and ConfigurationID must be integer-convertible. ColorCode and Range
                    // become JSON null when the column is a database null.
                    jsonObjRowSt.Add("ColorID", Convert.ToInt32(currRow["ColorID"]));
                    jsonObjRowSt.Add("ConfigurationID", Convert.ToInt32(currRow["ConfigurationID"]));
                    jsonObjRowSt.Add("ColorCode", currRow["ColorCode"] as string);
                    jsonObjRowSt.Add("Range", currRow["Range"] as string);

                    arrColor.Add(jsonObjRowSt);
                }
            }

            outRespColor = JsonConvert.SerializeObject(arrColor);
            if (outRespColor == string.Empty) outRespColor = "[]";
            _context.Response.Write(outRespColor);
            _context.Response.End();
        }
        private void GetDistinctArcs()
        {
            // Builds the distinct-arc view of a corridor, with each DistinctArc holding its own
            // list of SingleArc entries.
            WS_Corridor.WS_Corridor ws_C = new WS_Corridor.WS_Corridor();
            int CorridorID = 0;
            // CorridorID stays 0 when the parameter is missing or when TryParse fails, and that 0
            // is passed on to the service.
            if (_context.Request["CorridorID"] != null)
            {
                int.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            JObject jsonAppResp = new JObject();

            List<DistinctArc> List = new List<DistinctArc>();
            ObjectDistincArcsResponse data;

            // SetCollapsedCommon must succeed before the distinct arcs are read. If it returns
            // false, the response is an empty list with total 0.
            if (ws_C.SetCollapsedCommon(CorridorID))
            {
                DataTable dt = ws_C.GetDistinctArcsForView(CorridorID);
                // position counts rows within one CorridorObjectID. The initial 0 forces a reset
                // on the first row unless that row's ID is also 0.
                int position = 1;
                int previousCorridorObjectID = 0;
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow currRow = dt.Rows[i];

                        DistinctArc singleArc = new DistinctArc();

                        // The counter resets each time the ID changes. Rows with IDs 5, 5, 7, 5
                        // get positions 1, 2, 1, 1, so the rows must be grouped by
                        // CorridorObjectID for a group to number consecutively.
                        if (previousCorridorObjectID != Convert.ToInt32(currRow["CorridorObjectID"]))
                        {
                            position = 1;
                            previousCorridorObjectID = Convert.ToInt32(currRow["CorridorObjectID"]);
                        }

                        singleArc.DistinctConfigurationID = Convert.ToInt32(currRow["DistinctConfigurationID"]);
                        singleArc.StreetName = currRow["StreetName"] as string;

                        //sulla carta corridor_object è calcolabile da quello precedente +1, se la lista è ordinata per path e progressivo
                        singleArc.CorridorObjectID = previousCorridorObjectID;
                        singleArc.TotalLength = Convert.ToSingle(currRow["TotalLength"]);
                        // One service call per row to resolve the path name from ObjectID.
                        singleArc.PathName = ws_C.GetPathName(Convert.ToInt32(currRow["ObjectID"]));

                        singleArc.Position = position;
                        singleArc.ShowRoadNames = Convert.ToBoolean(currRow["ShowRoadNames"]);
                        singleArc.GartatroPathID = Convert.ToInt32(currRow["ObjectID"]);
                        singleArc.TurnPointPosition = position;

                        // Convert.ToString turns a database null into "", so a null Auxiliary is
                        // treated the same as an empty one.
                        if (Convert.ToString(currRow["Auxiliary"]) != "")
                        {
                            singleArc.Auxiliary = true;
                            singleArc.LeftRight = Convert.ToString(currRow["Auxiliary"]);
                            singleArc.EntryTurn = Convert.ToString(currRow["AuxiliaryType"]);
                        }
                        else
                        {
                            singleArc.Auxiliary = false;
                            singleArc.LeftRight = "";
                            singleArc.EntryTurn = "";
                        }

                        List<SingleArc> Arcs = new List<SingleArc>();
                        //set relativo list di archi in distinct arc (singleArc) congiunta      
                        DataTable arcsInDistincArcDt = ws_C.GetArcsInDistinctArc(Convert.ToInt32(currRow["DistinctConfigurationID"]), singleArc.Auxiliary, singleArc.EntryTurn);
                        if (arcsInDistincArcDt != null)
                        {
                            for (int j = 0; j < arcsInDistincArcDt.Rows.Count; j++)
                            {

                                DataRow a = arcsInDistincArcDt.Rows[j];
                                SingleArc arc = new SingleArc();
                                // An arc flagged TurnPoint is turnable wherever it sits in the
                                // list.
                                if (Convert.ToBoolean(a["TurnPoint"]))
                                {
                                    arc.IsTurnable = true;
                                }
                                //first and last arc are not turnable                                            
                                else { arc.IsTurnable = (j != 0 && j < arcsInDistincArcDt.Rows.Count - 1); }

                                arc.ConfigurationID = Convert.ToInt32(a["ConfigurationID"]);
                                arc.ArcID = a["ArcID"] as string;
                                arc.ArcLength = Convert.ToSingle(a["Length"]);
                                arc.Lanes = Convert.ToInt32(a["PositiveLanes"]);
                                arc.xStart = Convert.ToSingle(a["xStart"]);
                                arc.yStart = Convert.ToSingle(a["yStart"]);
                                arc.xEnd = Convert.ToSingle(a["xEnd"]);
                                arc.yEnd = Convert.ToSingle(a["yEnd"]);
                                arc.TurnPoint = Convert.ToBoolean(a["TurnPoint"]);
                                arc.ProgressID = Convert.ToInt32(a["ProgressID"]);
                                arc.TurnCommon = Convert.ToBoolean(a["TurnCommon"]);

                                // When ArcIDToShow is a database null, the displayed ID falls back
                                // to the arc's own ArcID.
                                if (a["ArcIDToShow"] != DBNull.Value)
                                {
                                    arc.ArcIDToShow = Convert.ToString(a["ArcIDToShow"]);
                                }
                                else
                                {
                                    arc.ArcIDToShow = arc.ArcID;
                                }

                                if (a["TurnCommonParent"] != DBNull.Value)
                                {
                                    // "as string" gives null for a non-string column, and null
                                    // differs from "", so numeric values still reach
                                    // Convert.ToInt32. Only an empty string or a database null
                                    // gives 0.
                                    if ((a["TurnCommonParent"] as string) != "")
                                    {
                                        arc.TurnCommonParent = Convert.ToInt32(a["TurnCommonParent"]);
                                    }
                                    else
                                    {
                                        arc.TurnCommonParent = 0;
                                    }
                                }
                                else
                                {
                                    arc.TurnCommonParent = 0;
                                }

                                Arcs.Add(arc);
                            }
                        }

                        singleArc.Arcs = Arcs;

                        List.Add(singleArc);
                        // Incremented after adding, so the next row in the same group gets the
                        // next position.
                        position += 1;

                    }

                }
            }

            data = new ObjectDistincArcsResponse();
            data.list = List;
            // total is always list.Count, including 0 when SetCollapsedCommon fails or the table
            // is null.
            data.total = List.Count;

            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(data));
            // Flush sends the buffered JSON before End stops the request.
            _context.Response.Flush();
            _context.Response.End();
        }

        private void GetCollapsedArcs()
        {
            // Reads the collapsed arcs of a corridor directly, with no SetCollapsedCommon call
            // first.
            WS_Corridor.WS_Corridor ws_C = new WS_Corridor.WS_Corridor();
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                // CorridorID is 0 when the parameter is missing or not numeric.
                int.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            JObject jsonAppResp = new JObject();

            List<CollapsedArc> List = new List<CollapsedArc>();
            DataTable dt = ws_C.GetCollapsedArcs(CorridorID);
            ObjectCollapsedArcsResponse data;

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow currRow = dt.Rows[i];
                    CollapsedArc singleArc = new CollapsedArc();

                    singleArc.ConfigurationID = Convert.ToInt32(currRow["ConfigurationID"]);
                    singleArc.DistinctConfigurationID = Convert.ToInt32(currRow["DistinctConfigurationID"]);
                    singleArc.StreetName = currRow["StreetName"] as string;
                    // ArcID and ArcIDToShow go through Convert.ToInt32, so a database null or
                    // non-numeric text throws here. This method has no fallback to ArcID like the
                    // one in GetDistinctArcs.
                    singleArc.ArcID = Convert.ToInt32(currRow["ArcID"]);
                    singleArc.ProgressID = Convert.ToInt32(currRow["ProgressID"]);
                    singleArc.ArcLength = Convert.ToSingle(currRow["Length"]);
                    singleArc.ArcIDToShow = Convert.ToInt32(currRow["ArcIDToShow"]);
                    singleArc.Fixed = Convert.ToBoolean(currRow["Fixed"]);
                    // Each row keeps the CorridorObjectID stored in the database. No position is
                    // computed here.
                    singleArc.CorridorObjectID = Convert.ToInt32(currRow["CorridorObjectID"]);

                    List.Add(singleArc);
                }

            }

            data = new ObjectCollapsedArcsResponse();
            data.list = List;
            // total mirrors the number of rows mapped, which is 0 when the service returns null.
            data.total = List.Count;

            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(data));
            _context.Response.Flush();
            _context.Response.End();
        }
    }
}

/*
 * Defines the JSON shapes the corridor editing handler reads and writes, and builds sort clauses
 * for its list queries. A feature-collection body carries arc rows; corridor, section, arc and
 * object rows travel inside wrappers that pair a list with a count. The object detail types share
 * one base class, and the subclasses add flags for each object type, while SaveObjectDetails puts
 * all of those flags into one flat class. GetSortConditions turns a JSON list of sorters into a
 * comma-separated sort string, dropping any entry with an unsafe property name or a direction it
 * does not recognise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Web.Configuration;
using Newtonsoft.Json;
using log4net;
using Newtonsoft.Json.Linq;
using OmniaResourcesProvider;
using Newtonsoft.Json.Serialization;
using static WebDesktopApp.CorridorEditHandler;
using HtmlAgilityPack;
namespace WebDesktopApp
{
    public partial class CorridorEditHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Matches a feature-collection response: the type string, the features read as ArcDetails
        /// rows, and three separate counts (total, matched, returned). Nothing here checks that
        /// they agree with features.Count.
        /// </summary>
        public class GeoServerBody
        {
            public string type { get; set; }
            public List<ArcDetails> features { get; set; }
            public int totalFeatures { get; set; }
            public int numberMatched { get; set; }
            public int numberReturned { get; set; }
        }

        /// <summary>
        /// Newtonsoft matches these properties to JSON keys by name, ignoring case but not
        /// underscores. Renaming one such as vendor_id or opposite_lanes therefore stops it reading
        /// its key unless an attribute is added.
        /// </summary>
        public class ArcDetails
        {
            public string vendor_id { get; set; }
            public string description { get; set; }
            public int length { get; set; }
            public int progressID { get; set; }
            public int lanes { get; set; }
            public int opposite_lanes { get; set; }
            public bool oneway { get; set; }
            public int ConfigurationID { get; set; }
            public string DestinationNode { get; set; }
        }

        public class CorridorDetails
        {
            public int CorridorID { get; set; }
            public string CorridorName { get; set; }
            public string Background { get; set; }
            public int BackgroundLength { get; set; }
            public int CorridorTypeID { get; set; }
        }

        public class DistinctArcs
        {
            public int DistinctConfigurationID { get; set; }
            public string StreetName { get; set; }
        }

        public class Arcs
        {
            public int ConfigurationID { get; set; }

            public string ArcID { get; set; }
            public string StreetName { get; set; }
            public bool Collapsed { get; set; }

            public bool TurnPoint { get; set; }
        }

        /// <summary>
        /// The wrappers below name their count differently: some serialize "total" and others
        /// "Count". Client code has to read the key that its wrapper uses.
        /// </summary>
        public class CorridorDetailsResponse
        {
            public List<CorridorDetails> list { get; set; }
            public int total { get; set; }
        }

        public class DistinctArcsResponse
        {
            public List<DistinctArcs> list { get; set; }
            public int Count { get; set; }
        }

        public class ArcsResponse
        {
            public List<Arcs> list { get; set; }
            public int Count { get; set; }
        }

        public class SectionDetails
        {
            public int CorridorSectionID { get; set; }
            public int ProgressID { get; set; }
            public string Description { get; set; }
            public int StartFrom { get; set; }
            public int Length { get; set; }
            public bool Visible { get; set; }
            public bool Deleted { get; set; }
        }

        public class SectionDetailsResponse
        {
            public List<SectionDetails> list { get; set; }
            public int total { get; set; }
        }

        /// <summary>
        /// Holds the incoming save payload for any object type in one class, carrying every
        /// type-specific flag found on the detail subclasses. It has no ProgressID, offsets or
        /// EnvironmentMeasurementLabel, so those are not read from a save.
        /// </summary>
        public class SaveObjectDetails
        {
            public int CorridorObjectID { get; set; }

            public int objecttypeid { get; set; }
            public int ObjectID { get; set; }

            public string description { get; set; }
            public string iconCls { get; set; }

            public string Parameters { get; set; }

            public bool CustomVisibility { get; set; }
            public string CustomValue { get; set; }

            public bool visible { get; set; }
            public bool active { get; set; }

            public bool OperativeMode { get; set; }
            public bool ControllerPlan { get; set; }
            public bool Snapshot { get; set; }
            public bool MessageSign { get; set; }

            public bool ShowRoadNames { get; set; }
            public bool Auxiliary { get; set; }

            public string LeftOrRight { get; set; }
            public string TurnOrEntry { get; set; }
            public JObject EnvironmentMeasurement { get; set; }
            public JObject AssociatedDetector { get; set; }
        }

        public class SVGFile
        {
            public string Filename { get; set; }
        }

        public class SVGFileResponse
        {
            public List<SVGFile> list { get; set; }
            public int total { get; set; }
        }

        public class ObjectDetails
        {
            public int CorridorObjectID { get; set; }

            /// <summary>
            /// Nullable, so unlike the other integer fields it serializes as null when no value is
            /// set.
            /// </summary>
            public Nullable<int> ProgressID { get; set; }
            public int objecttypeid { get; set; }
            public int ObjectID { get; set; }
            public float OffsetX { get; set; }
            public float OffsetY { get; set; }

            public string description { get; set; }
            public string iconCls { get; set; }

            public string Parameters { get; set; }

            public bool CustomVisibility { get; set; }
            public string CustomValue { get; set; }

            public bool visible { get; set; }
            public bool active { get; set; }
        }

        public class ObjectDetailsResponse
        {
            public List<ObjectDetails> list { get; set; }
            public int total { get; set; }
        }

        /// <summary>
        /// When an instance is serialized as this subclass, its extra flags appear next to the base
        /// ObjectDetails fields in the same JSON object.
        /// </summary>
        public class ControllerDetails : ObjectDetails
        {
            public bool OperativeMode { get; set; }
            public bool ControllerPlan { get; set; }
        }

        public class CameraDetails : ObjectDetails
        {
            public bool Snapshot { get; set; }
        }

        public class VMSDetails : ObjectDetails
        {
            public bool MessageSign { get; set; }
        }

        /// <summary>
        /// The two JObject members carry free-form JSON. Their structure is not fixed by this
        /// class.
        /// </summary>
        public class EnvSensorDetails : ObjectDetails
        {
            public JObject EnvironmentMeasurement { get; set; }
            public JObject EnvironmentMeasurementLabel { get; set; }
        }

        public class PathDetails : ObjectDetails
        {
            public bool ShowRoadNames { get; set; }
            public bool Auxiliary { get; set; }

            public string LeftOrRight { get; set; }
            public string TurnOrEntry { get; set; }
        }

        /// <summary>
        /// Adds no members, so it serializes exactly like ObjectDetails while remaining a distinct
        /// type.
        /// </summary>
        public class LPRDetails : ObjectDetails
        {

        }

        public class DetectionUnitDetails : ObjectDetails
        {
            public JObject AssociatedDetector { get; set; }
        }

        /// <summary>
        /// Uses public fields rather than properties. Newtonsoft serializes public fields as well,
        /// so these still appear in JSON. The four floats hold start and end coordinates.
        /// </summary>
        public class ArcDistinctID
        {
            public string ArcID;
            public int DistinctConfigurationID;
            public int CorridorObjectID;
            public bool Collapsed;
            public float xStart;
            public float yStart;
            public float xEnd;
            public float yEnd;
            public bool TurnPoint;
        }

        public class ArcsCollapsed
        {
            public int CorridorObjectID { get; set; }
            public int ConfigurationID { get; set; }
            public bool Collapsed { get; set; }
        }

        /// <summary>
        /// ArcID is an int here, whereas Arcs and ArcDistinctID hold it as a string. Values moving
        /// between these types need converting.
        /// </summary>
        public class ArcsTurnPoint
        {
            public int ArcID { get; set; }
            public int CorridorObjectID { get; set; }
            public int ConfigurationID { get; set; }
            public bool TurnPoint { get; set; }
        }

        /// <summary>
        /// Expects a JSON array such as [{"property":"CorridorName","direction":"desc"}], which
        /// produces "CorridorName DESC". Entries are kept in input order. If the input is null, or
        /// every entry is rejected, the method returns null rather than an empty string, so callers
        /// must handle null.
        /// </summary>
        private string GetSortConditions(string stringSort)
        {
            ArrayList SortList = new System.Collections.ArrayList();
            if (stringSort != null)
            {
                // Deserializing into dynamic yields JObject items. Indexing one gives a JValue,
                // and .Value unwraps its raw content before it is converted to a string.
                List<dynamic> ListSorters = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < ListSorters.Count; i++)
                {
                    string property = Convert.ToString(ListSorters[i]["property"].Value);
                    string direction = Convert.ToString(ListSorters[i]["direction"].Value);

                    // The property text is pasted straight into the output string, so anything
                    // that is not identifier-like is silently dropped instead of being passed
                    // through.
                    if (!IsSortIdentifier(property))
                    {
                        continue;
                    }
                    // Direction matching ignores case and writes the direction out in upper case,
                    // so "asc" becomes "ASC". Any other value, including an empty string, drops
                    // the whole sorter rather than falling back to a default.
                    if (string.Equals(direction, "ASC", StringComparison.OrdinalIgnoreCase))
                    {
                        direction = "ASC";
                    }
                    else if (string.Equals(direction, "DESC", StringComparison.OrdinalIgnoreCase))
                    {
                        direction = "DESC";
                    }
                    else
                    {
                        continue;
                    }

                    SortList.Add(property + " " + direction);
                }
            }
            if (SortList.Count == 0)
            {
                return null;
            }
            // Copies the ArrayList into a string[] and joins it. For example, two kept sorters
            // give "CorridorName DESC, CorridorID ASC".
            return string.Join(", ", (string[])SortList.ToArray(typeof(string)));
        }

        /// <summary>
        /// Accepts a name only if it starts with a letter or underscore and every later character
        /// is a letter, digit, underscore or dot. So "C.CorridorName" passes, while "1Name", "Name
        /// desc" (it has a space) and "" fail. char.IsLetter also accepts non-ASCII letters.
        /// </summary>
        private static bool IsSortIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name) || !(char.IsLetter(name[0]) || name[0] == '_'))
            {
                return false;
            }
            foreach (char c in name)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps three grid property names to columns qualified with the C. prefix. Any other input,
        /// including null, falls through the switch and returns an empty string.
        /// </summary>
        private string translateToValidPropertyValue(string rawPropertyValue)
        {
            string TranslatedValue = string.Empty;
            switch (rawPropertyValue)
            {
                case "CorridorID":
                    TranslatedValue = "C.CorridorID";
                    break;
                case "CorridorName":
                    TranslatedValue = "C.CorridorName";
                    break;
                case "Background":
                    TranslatedValue = "C.Background";
                    break;
            }
            return TranslatedValue;
        }


    }
}

/*
 * Answers the map view's HTTP requests. ProcessRequest reads the "target" parameter and runs one
 * branch for it. "layer" returns GeoJSON trimmed to the areas the user may view. "objoverview"
 * switches again on "objtype" to serve paged arc, measure and zone grids, configuration lists,
 * profiles, road lookups and a default status search through GetStatusBySystem. "edit" and
 * "remove" change map objects, "area" builds a polygon FeatureCollection by hand, and two path
 * branches return CQL text. Grid filters and sorters arrive as JSON: GetFilterConditions and
 * GetSortConditions parse them, and GetWhereString and GetSortersFromRequest turn them into where
 * and order-by strings. The request is kept in _context, which must be set before any helper reads
 * it, and the response is flushed and ended after the branch runs.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Topology;
using static MapHelper;
using WsGartatro = WebDesktopApp.WS_Gartatro;
using WsTopology = WebDesktopApp.WS_Topology;
using WsTopologyHelpers = WebDesktopApp.WS_Topology;

namespace WebDesktopApp
{
    /// <summary>
    /// Handles one request per ProcessRequest call. The only per-request state is _context, which
    /// is overwritten at the start of each call.
    /// </summary>
    public class MapViewHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the current request's context. It is assigned early in ProcessRequest, before
        /// AllowBrowserCaching, ResolveUrl or any branch reads it.
        /// </summary>
        private HttpContext _context;

        /// <summary>
        /// Returns true, which lets the ASP.NET pipeline hand this same instance further requests.
        /// Per-request state lives in _context and is reset on every call.
        /// </summary>
        public bool IsReusable => true;

        /// <summary>
        /// Sets the response cacheability to NoCache, so the JSON written below is not reused from
        /// a cache. It reads _context, so it must run after ProcessRequest has assigned that field.
        /// </summary>
        private void AllowBrowserCaching()
        {
            _context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        /// <summary>
        /// Envelope for paged grid answers. list holds a deferred LINQ projection over DataTable
        /// rows, so the projection runs only when JsonConvert serializes the envelope, and any
        /// column-type error appears at that point. Count carries the total from the TotalCount
        /// column, not the page length, except in the profile branches, where it is the row count.
        /// </summary>
        public class xResponse
        {
            public EnumerableRowCollection list { get; set; }
            public int Count { get; set; }
        }

        #region Filter class
        /// <summary>
        /// One grid filter condition parsed from the request's "filters" JSON. FieldContentType
        /// picks the SQL form that GetWhereString builds, and Op picks the comparison. Value is a
        /// scalar for text, numeric and date filters, and an array of raw values for List filters.
        /// </summary>
        public class Filter
        {
            public string Field { get; set; }
            public FieldType FieldContentType { get; set; }
            public OperationEnum Op { get; set; }
            public object Value { get; set; }
            /// <summary>
            /// BEFORE and AFTER come from the "lt" and "gt" operators. CONTAINS is the fallback for
            /// any operator string GetFilterConditions does not recognise.
            /// </summary>
            public enum OperationEnum
            {
                CONTAINS,
                EQUALS,
                BEFORE,
                AFTER,
                IN
            }
            /// <summary>
            /// The explicit numbering starts at 1, so a Filter whose type was never set holds 0,
            /// which matches no member and is ignored by GetWhereString's switch.
            /// </summary>
            public enum FieldType
            {
                Text = 1,
                Numeric = 2,
                DateTime = 3,
                List = 4
            }
        }
        #endregion

        #region Sorter class
        /// <summary>
        /// One grid sort order. GetSortersFromRequest appends the enum member's name to the field,
        /// so ASC and DESC must stay spelled as the SQL keywords. ASC is value 0, so it is also
        /// what a Sorter holds when no direction was assigned.
        /// </summary>
        public class Sorter
        {
            public string Field { get; set; }
            public OperationEnum Op { get; set; }
            public enum OperationEnum
            {
                ASC,
                DESC
            }
        }
        #endregion

        /// <summary>
        /// Sets up the response in a fixed order: base processing, storing the context, cache
        /// policy, then the JSON content type and UTF-8 encoding. Date parameters are parsed once
        /// for all branches. The branch is chosen from "target", and a target that matches no case
        /// writes an empty body.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            string postMsg = string.Empty;
            _context = context;
            AllowBrowserCaching();
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            // The viewport string is passed to GetLayer unchanged, unless the centroid and model
            // layers below replace it.
            string bounds = context.Request["view"];
            string startDate = _context.Request["startdate"];
            string endDate = _context.Request["enddate"];
            DateTime? dtStart = null;
            DateTime? dtEnd = null;
            // Used only by the "edit" branch. The other branches create their own service
            // instances.
            WS_Topology2 WS_Topology = new WS_Topology2();

            // The value is URL-decoded and then parsed with the invariant culture. An unparseable
            // date becomes null rather than throwing, and the other branches see that null.
            if (!string.IsNullOrEmpty(startDate))
            {
                startDate = HttpContext.Current.Server.UrlDecode(startDate);
                dtStart = GetDateFromString(startDate);
            }

            if (!string.IsNullOrEmpty(endDate))
            {
                endDate = HttpContext.Current.Server.UrlDecode(endDate);
                dtEnd = GetDateFromString(endDate);
            }

            // Selects the branch. A missing or unknown target falls through the switch and reaches
            // the final Flush and End with nothing written.
            string loadingType = context.Request["target"];

            switch (loadingType)
            {
                case "lanemanagement":
                    // A missing or non-numeric panelId becomes -1. GetCorridorByPanel skips its
                    // lookup for that value and returns -1, which is what gets written.
                    context.Response.Write(GetCorridorByPanel(int.TryParse(_context.Request["panelId"], out var panelId) ? panelId : -1));
                    break;
                case "layer":
                    string layerId = _context.Request["layerid"];
                    string hashAllData = _context.Request["hashAllData"];
                    // Stays -1 when "selectedarea" is absent or empty. Otherwise the value must be
                    // an integer text, because Convert.ToInt32 throws on anything else.
                    int areaId = -1;
                    if (!string.IsNullOrEmpty(_context.Request["selectedarea"]))
                    {
                        areaId = Convert.ToInt32(_context.Request["selectedarea"]);
                    }
                    // For these two layers the viewport is not used. bounds becomes the sentinel
                    // "-2,-2,-2,-2", or, when all three ids are supplied,
                    // "scenid,scid,daytypeid,time". Each id that fails Int32.Parse keeps -2. For
                    // example, scenid "5", scid "x" and daytypeid "3" with no enddate give
                    // "5,-2,3," followed by the current local time to the minute with zero
                    // seconds.
                    if ("centroids".Equals(layerId) || "misticeventmodels".Equals(layerId))
                    {
                        bounds = "-2,-2,-2,-2";
                        if (!string.IsNullOrEmpty(_context.Request["scenid"]) && !string.IsNullOrEmpty(_context.Request["scid"]) && !string.IsNullOrEmpty(_context.Request["daytypeid"]))
                        {
                            int scenid = -2;
                            int scid = -2;
                            int daytypeid = -2;
                            string tmDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:00");
                            try
                            {
                                scenid = Int32.Parse(_context.Request["scenid"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                scid = Int32.Parse(_context.Request["scid"]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                daytypeid = Int32.Parse(_context.Request["daytypeid"]);
                            }
                            catch
                            {
                            }
                            // The raw, undecoded "enddate" replaces the current-time text only
                            // when DateTime.Parse accepts it under the current culture. Otherwise
                            // the current-time text stays.
                            if (!string.IsNullOrEmpty(_context.Request["enddate"]))
                            {
                                try
                                {
                                    DateTime.Parse(_context.Request["enddate"]);
                                    tmDate = _context.Request["enddate"];
                                }
                                catch
                                {
                                }
                            }
                            bounds = $"{scenid},{scid},{daytypeid},{tmDate}";
                        }
                    }
                    // GetLayer may return null, in which case this branch writes nothing.
                    OmniaLayer layer = GetLayer(_context, layerId, bounds, "", areaId, dtStart, dtEnd, postMsg);
                    if (layer != null)
                    {
                        layer.hashAllData = hashAllData;
                        string geoJSON = "";
                        // The ids of the areas where the session user holds MAPVIEW_ACCESS. Items
                        // are matched against this list below.
                        ArrayList m_oAreaIds = OmniaUserRights.GetRightsFromSession(_context.Session).getAreasIdWhereUserCan("MAPVIEW_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM);
                        System.Collections.Concurrent.ConcurrentDictionary<string, OmniaLayerItem> items = layer.getItems();
                        System.Collections.Concurrent.ConcurrentDictionary<string, OmniaLayerItem> itemsWithCan = new System.Collections.Concurrent.ConcurrentDictionary<string, OmniaLayerItem>();

                        // For every layer except "misticevents", an item is copied to itemsWithCan
                        // only when its "areaid" equals one of the user's areas. For example, an
                        // item whose areaid is the string "7" is kept for a user with areas 3 and
                        // 7, and dropped for a user with only 3. Items whose areaid is missing or
                        // unparseable count as area 0.
                        if (!layerId.Equals("misticevents"))
                        {
                            foreach (string key in items.Keys)
                            {
                                OmniaLayerItem layerItem = items[key];
                                int auxAreaId = 0;
                                try
                                {
                                    // areaid may be a boxed int or a string. Any other type fails
                                    // the string cast, and the catch below maps that to area 0,
                                    // like a missing key.
                                    object oAreaId = layerItem.Data["areaid"];
                                    if (oAreaId is int)
                                    {
                                        auxAreaId = (int)oAreaId;
                                    }
                                    else { auxAreaId = Int32.Parse((string)layerItem.Data["areaid"]); }
                                }
                                catch { auxAreaId = 0; }
                                foreach (int areaRole in m_oAreaIds)
                                {
                                    if (auxAreaId == areaRole)
                                    {
                                        // Keyed by the item ID, so among items sharing an ID only
                                        // the first is kept.
                                        itemsWithCan.TryAdd(layerItem.ID, layerItem);
                                        break;
                                    }
                                }
                            }
                        }


                        // "controllers" serializes the filtered items with an empty
                        // coordinate-system argument. "misticevents" serializes the whole layer
                        // without area filtering. All other layers serialize the filtered items
                        // with the configured MAP_COORDINATES_SYSTEM.
                        if (layerId == "controllers")
                        {
                            geoJSON = layer.ToGeoJSON(itemsWithCan, "");
                        }
                        else if (layerId.Equals("misticevents"))
                        {
                            geoJSON = layer.ToGeoJSON((string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"]);
                        }
                        else
                        {
                            geoJSON = layer.ToGeoJSON(itemsWithCan, (string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"]);
                        }

                        context.Response.Write(geoJSON);
                    }
                    break;
                // Dispatches again on "objtype". The local variables declared in one case (x1,
                // page, filters, mapDate and others) share the switch's scope, so later cases
                // reassign them instead of declaring new ones.
                case "objoverview":
                    string type = context.Request["objtype"];
                    switch (type)
                    {
                        case "arcs":
                            WsGartatro.WS_Gartatro WS_Gartatro = new WsGartatro.WS_Gartatro();
                            float x1 = 0;
                            // Coordinates are parsed with the invariant culture, so "12.5" works
                            // whatever the server culture. A missing or bad value leaves 0,
                            // because TryParse writes 0 on failure. The same holds for page, limit
                            // and start.
                            float.TryParse(context.Request["x1"], NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
                            float x2 = 0;
                            float.TryParse(context.Request["x2"], NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
                            float y1 = 0;
                            float.TryParse(context.Request["y1"], NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
                            float y2 = 0;
                            float.TryParse(context.Request["y2"], NumberStyles.Float, CultureInfo.InvariantCulture, out y2);
                            int page = 0;
                            int.TryParse(context.Request["page"], out page);
                            int limit = 0;
                            int.TryParse(context.Request["limit"], out limit);
                            int start = 0;
                            int.TryParse(context.Request["start"], out start);

                            string arc_ID = context.Request["arc_ID"];
                            string localization = context.Request["localization"];
                            string areaCoords = context.Request["areaCoords"];

                            DataTable map_arcs = new DataTable();

                            // objtype is passed on so that, when no filters or sorters were sent,
                            // the helpers add the arc defaults for the funcRoundClass column.
                            string[] filters = GetFiltersFromRequest(context.Request["objtype"], context.Request["filters"]);
                            string[] sorters = GetSortersFromRequest(context.Request["objtype"], context.Request["sorters"]);
                            string arcType = "";
                            if (context.Request["arcType"] != null)
                            {
                                arcType = context.Request["arcType"].ToString();
                            }
                            // The "localization" parameter picks the query. "OnArcs" filters by
                            // arc_ID, "Area" by the areaCoords polygon text, and any other value
                            // by the bounding box. The box is passed in x1, y1, x2, y2 order.
                            if (localization == "OnArcs")
                            {
                                map_arcs = WS_Gartatro.GetFilteredMapArcs(page, limit, start, arc_ID, filters, sorters, arcType);
                            }
                            else if (localization == "Area")
                            {
                                map_arcs = WS_Gartatro.GetMapAreaArcsByBounds(page, limit, start, areaCoords, filters, sorters, arcType);
                            }
                            else
                            {
                                map_arcs = WS_Gartatro.GetMapArcsByBounds(page, limit, start, x1, y1, x2, y2, filters, sorters, arcType);
                            }

                            if (map_arcs != null)
                            {
                                // The projection runs only at serialization. Field<T> with a
                                // non-nullable T throws when a row holds DBNull, and a column of
                                // another type also throws. Only NodeA and NodeB accept nulls
                                // here.
                                var rows = (from z in map_arcs.AsEnumerable()
                                            select new
                                            {
                                                id_arc = z.Field<int>("id_arc"),
                                                description = z.Field<string>("description"),
                                                length = z.Field<float>("length"),
                                                NodeA = z.Field<int?>("NodeA"),
                                                NodeB = z.Field<int?>("NodeB"),
                                                startx = z.Field<double>("startx"),
                                                starty = z.Field<double>("starty"),
                                                endx = z.Field<double>("endx"),
                                                endy = z.Field<double>("endy"),
                                                x = z.Field<double>("x"),
                                                y = z.Field<double>("y"),
                                                id_arc_vendor = z.Field<string>("id_arc_vendor"),
                                                the_geom = (Util.ConvertCoordinatesToArray(z.Field<string>("the_geom"))),
                                                the_node_geom = (Util.ConvertCoordinatesToArray(z.Field<string>("the_node_geom"))),
                                                the_zone_geom = (Util.ConvertCoordinatesToArray(z.Field<string>("the_zone_geom"))),
                                                ArcType = z.Field<float>("ArcType"),
                                                funcRoundClass = z.Field<int>("funcRoundClass")
                                            });



                                var xresponse = new xResponse();
                                xresponse.list = rows;

                                // The total is read from the first row's TotalCount column. An
                                // empty result reports 0.
                                xresponse.Count = map_arcs.Rows.Count > 0 ? Convert.ToInt32(map_arcs.Rows[0]["TotalCount"]) : 0;

                                context.Response.Write(JsonConvert.SerializeObject(xresponse));
                            }
                            break;
                        // Reuses the variables declared in the "arcs" case and always runs the
                        // bounding-box query. The whole map_arcs table is handed to DataExport,
                        // which writes the "description" and "length" columns as an Excel file
                        // named "EventsOverview".
                        case "exportArcs":
                            WsGartatro.WS_Gartatro m_Gartatro = new WsGartatro.WS_Gartatro();
                            float.TryParse(context.Request["x1"], NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
                            float.TryParse(context.Request["x2"], NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
                            float.TryParse(context.Request["y1"], NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
                            float.TryParse(context.Request["y2"], NumberStyles.Float, CultureInfo.InvariantCulture, out y2);
                            int.TryParse(context.Request["page"], out page);
                            int.TryParse(context.Request["limit"], out limit);
                            int.TryParse(context.Request["start"], out start);

                            filters = GetFiltersFromRequest(context.Request["objtype"], context.Request["filters"]);
                            sorters = GetSortersFromRequest(context.Request["objtype"], context.Request["sorters"]);
                            arcType = "";
                            if (context.Request["arcType"] != null)
                            {
                                arcType = context.Request["arcType"].ToString();
                            }

                            map_arcs = m_Gartatro.GetMapArcsByBounds(page, limit, start, x1, y1, x2, y2, filters, sorters, arcType);

                            if (map_arcs != null)
                            {
                                var rows = (from z in map_arcs.AsEnumerable()
                                            select new
                                            {
                                                Description = z.Field<string>("description") == "" ? "unnamed arc" : z.Field<string>("description"),
                                                Length_metres = z.Field<float>("length")
                                            });

                                var arcsToExport = new DataExport(map_arcs, HttpContext.Current.Response, HttpContext.Current, false, "description;length", "description;length", "EventsOverview");

                                arcsToExport.SaveToExcel(false);

                                // Flush and End send the workbook and stop request processing, so
                                // the JSON write after this block is reached only when map_arcs is
                                // null.
                                _context.Response.Flush();
                                _context.Response.End();
                            }
                            context.Response.Write(JsonConvert.SerializeObject(""));
                            break;
                        case "arcmeasures":
                            WsGartatro.WS_Gartatro WS_Gartatro_Observed = new WsGartatro.WS_Gartatro();
                            float.TryParse(context.Request["x1"], NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
                            float.TryParse(context.Request["x2"], NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
                            float.TryParse(context.Request["y1"], NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
                            float.TryParse(context.Request["y2"], NumberStyles.Float, CultureInfo.InvariantCulture, out y2);
                            int.TryParse(context.Request["page"], out page);
                            int.TryParse(context.Request["limit"], out limit);
                            int.TryParse(context.Request["start"], out start);

                            filters = GetFiltersFromRequest(context.Request["objtype"], context.Request["filters"]);
                            sorters = GetSortersFromRequest(context.Request["objtype"], context.Request["sorters"]);

                            // Defaults to the current UTC time with a trailing Z. A non-empty
                            // "mapDate" parameter replaces it verbatim, without any parsing.
                            DateTime utcNow = DateTime.UtcNow;//for production, where users from different timezones are connecting to the app
                            string mapDate = utcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
                            if (context.Request["mapDate"] != null && context.Request["mapDate"] != "")
                            {
                                mapDate = context.Request["mapDate"].ToString();
                            }                           
                          
                            // The context defaults to "OBS" when the parameter is missing or
                            // empty. Day type, predicted period and caller default to empty
                            // strings and are passed through unchecked.
                            string sMapContext = "OBS";
                            if (context.Request["sMapContext"] != null && context.Request["sMapContext"] != string.Empty)
                            {
                                sMapContext = context.Request["sMapContext"].ToString();
                            }
                            string sMapDayType = "";
                            if (context.Request["sMapDayType"] != null)
                            {
                                sMapDayType = context.Request["sMapDayType"].ToString();
                            }

                            string predictedPeriod = string.Empty;
                            if (context.Request["predictedPeriod"] != null)
                            {
                                predictedPeriod = context.Request["predictedPeriod"];
                            }

                            string caller = string.Empty;
                            if (context.Request["caller"] != null)
                            {
                                caller = context.Request["caller"];
                            }

                            DataTable map_arcs_observed = WS_Gartatro_Observed.GetMapArcMeasuresByBounds(page, limit, start, x1, y1, x2, y2, filters, sorters, mapDate, sMapContext, sMapDayType, predictedPeriod, caller);
                            if (map_arcs_observed != null)
                            {
                                // Measure columns are read as nullable floats, so DBNull becomes
                                // null in the JSON. cong_level and anom_level are renamed to
                                // cong_index and anom_index. The ratio uses lifted division: it is
                                // null when either operand is null, and a speed of 40 over a
                                // profile of 50 gives 0.8.
                                var rows = (from z in map_arcs_observed.AsEnumerable()
                                            let id_arc = z.Field<int>("id_arc")
                                            let road_name = z.Field<string>("road_name")
                                            let length = z.Field<float>("length")
                                            let NodeA = z.Field<int?>("NodeA")
                                            let NodeB = z.Field<int?>("NodeB")
                                            let startx = z.Field<double>("startx")
                                            let starty = z.Field<double>("starty")
                                            let endx = z.Field<double>("endx")
                                            let endy = z.Field<double>("endy")
                                            let flow = z.Field<float?>("flow")
                                            let t_time = z.Field<float?>("t_time")
                                            let speed = z.Field<float?>("speed")
                                            let dens = z.Field<float?>("dens")
                                            let cong_index = z.Field<float?>("cong_level")
                                            let anom_index = z.Field<float?>("anom_level")
                                            let load_level = z.Field<float?>("load_level")
                                            let x = z.Field<double>("x")
                                            let y = z.Field<double>("y")
                                            let id_arc_vendor = z.Field<string>("id_arc_vendor")
                                            let the_geom = (Util.ConvertCoordinatesToArray(z.Field<string>("the_geom")))
                                            let funcRoundClass = z.Field<int>("funcRoundClass")
                                            let speed_profile = z.Field<float?>("speed_profile")
                                            let ratioCreatedRegulationSpeed = z.Field<float?>("speed") / z.Field<float?>("speed_profile")
                                            select new
                                            {
                                                //Original attributes
                                                id_arc,
                                                road_name,
                                                length,
                                                NodeA,
                                                NodeB,
                                                startx,
                                                starty,
                                                endx,
                                                endy,
                                                flow,
                                                t_time,
                                                speed,
                                                dens,
                                                cong_index,
                                                anom_index,
                                                load_level,
                                                x,
                                                y,
                                                id_arc_vendor,
                                                the_geom,
                                                funcRoundClass,
                                                //Extra attributes
                                                speed_profile,
                                                ratioCreatedRegulationSpeed
                                            });

                                var xresponse = new xResponse();
                                xresponse.list = rows;

                                // As for "arcs", the total comes from the first row's TotalCount
                                // column, or is 0 when no rows came back.
                                xresponse.Count = map_arcs_observed.Rows.Count > 0 ? Convert.ToInt32(map_arcs_observed.Rows[0]["TotalCount"]) : 0;

                                context.Response.Write(JsonConvert.SerializeObject(xresponse));
                            }
                            break;
                        // Zones do not use the Filter JSON. Instead they take a free-text
                        // stringFilter, a comma-separated field list and a single sort column with
                        // a direction.
                        case "zones":
                            WsGartatro.WS_Gartatro WS_Gartatro_Zones = new WsGartatro.WS_Gartatro();
                            float.TryParse(context.Request["x1"], NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
                            float.TryParse(context.Request["x2"], NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
                            float.TryParse(context.Request["y1"], NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
                            float.TryParse(context.Request["y2"], NumberStyles.Float, CultureInfo.InvariantCulture, out y2);

                            int.TryParse(context.Request["page"], out page);
                            int.TryParse(context.Request["limit"], out limit);
                            int.TryParse(context.Request["start"], out start);

                            string stringFilter = string.Empty;
                            if (context.Request["stringFilter"] != null)
                            {
                                stringFilter = context.Request["stringFilter"].ToString();
                            }

                            string fieldsToFilter = string.Empty;
                            if (context.Request["fieldsToFilter"] != null)
                            {
                                fieldsToFilter = context.Request["fieldsToFilter"].ToString();
                            }

                            // Entries are kept when empty or when their trimmed form passes
                            // IsSafeFieldName, but the kept entries are not trimmed. For example,
                            // "zone_name, id_zone,x-y" yields "zone_name" and " id_zone". An
                            // absent list splits to one empty string, which is kept.
                            string[] listOfFieldsToFilter = fieldsToFilter.Split(',')
                                .Where(f => f.Length == 0 || IsSafeFieldName(f.Trim()))
                                .ToArray();

                            // Falls back to "id_zone" unless the trimmed request value passes
                            // IsSafeFieldName. When it passes, the untrimmed value is used, so "
                            // zone_name" is passed with its leading space.
                            string sortColumn = "id_zone";
                            if (context.Request["sortColumn"] != null && IsSafeFieldName(context.Request["sortColumn"].ToString().Trim()))
                            {
                                sortColumn = context.Request["sortColumn"].ToString();
                            }
                            // Only ASC or DESC are accepted, in any letter case and after
                            // trimming, and they are normalised to upper case. For example, "desc
                            // " becomes "DESC", and anything else leaves "ASC".
                            string sortDirection = "ASC";
                            if (context.Request["sortDirection"] != null)
                            {
                                string requestedDirection = context.Request["sortDirection"].ToString().Trim();
                                if (requestedDirection.Equals("ASC", StringComparison.OrdinalIgnoreCase) || requestedDirection.Equals("DESC", StringComparison.OrdinalIgnoreCase))
                                {
                                    sortDirection = requestedDirection.ToUpperInvariant();
                                }
                            }

                            // The page and the total come from two separate calls with the same
                            // bounds and filters, so Count does not depend on page, limit or
                            // start.
                            DataTable map_zones = WS_Gartatro_Zones.GetMapZonesByBounds(page, limit, start, x1, y1, x2, y2, stringFilter, listOfFieldsToFilter, sortColumn, sortDirection);
                            DataTable map_zones_count = WS_Gartatro_Zones.GetMapZonesByBoundsCount(x1, y1, x2, y2, stringFilter, listOfFieldsToFilter);

                            if (map_zones != null)
                            {
                                var rows = (from z in map_zones.AsEnumerable()
                                            select new
                                            {
                                                id_zone = z.Field<int>("id_zone"),
                                                zone_name = z.Field<string>("zone_name"),
                                                x = z.Field<double>("x"),
                                                y = z.Field<double>("y"),
                                            });

                                var xresponse = new xResponse();
                                xresponse.list = rows;

                                // A null or empty count table reports 0, even when the page itself
                                // has rows.
                                xresponse.Count = map_zones_count != null && map_zones_count.Rows.Count > 0 ? Convert.ToInt32(map_zones_count.Rows[0]["TotalCount"]) : 0;

                                context.Response.Write(JsonConvert.SerializeObject(xresponse));
                            }
                            break;
                        // Each row becomes an object with its type text and a boolean Enabled.
                        // Convert.ToBoolean needs Enabled to hold a non-null value that converts
                        // to a boolean.
                        case "listMeasurementConfigurations":
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure = new WS_Topology2();

                            DataTable tableMeasurementConfigs = WS_Topology_Measure.GetMeasurementConfigurations();
                            JArray objArray = new JArray();

                            if (tableMeasurementConfigs != null && tableMeasurementConfigs.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableMeasurementConfigs.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("MeasurementType", row["MeasurementType"].ToString());
                                    obj.Add("Enabled", Convert.ToBoolean(row["Enabled"]));

                                    objArray.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray));
                            break;
                        // Same shape as the measurement list, but over sample configurations, with
                        // SampleType in place of MeasurementType.
                        case "listGetSampleConfigurations":
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure2 = new WS_Topology2();

                            DataTable tableSampleConfigs = WS_Topology_Measure2.GetSampleConfigurations();
                            JArray objArray2 = new JArray();

                            if (tableSampleConfigs != null && tableSampleConfigs.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableSampleConfigs.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("SampleType", row["SampleType"].ToString());
                                    obj.Add("Enabled", Convert.ToBoolean(row["Enabled"]));

                                    objArray2.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray2));
                            break;
                        // Returns the pairs of configuration ids from GetSampleToMeasurement. Both
                        // columns must convert to int.
                        case "listSampleToMeasurement":
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure3 = new WS_Topology2();

                            DataTable tableSampleToMeasures = WS_Topology_Measure3.GetSampleToMeasurement();
                            JArray objArray3 = new JArray();

                            if (tableSampleToMeasures != null && tableSampleToMeasures.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableSampleToMeasures.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("MeasurementConfigurationID", Convert.ToInt32(row["MeasurementConfigurationID"]));
                                    obj.Add("SampleConfigurationID", Convert.ToInt32(row["SampleConfigurationID"]));

                                    objArray3.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray3));
                            break;
                        // Despite the case name, this reads GetMeasurementConfigurationsEnabled
                        // and returns lower-cased measurement types. A DBNull cell is not null, so
                        // ?. does not stop it; DBNull.ToString() gives "", which is what gets
                        // written.
                        case "listGetSampleConfigurationsEnabled":
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure4 = new WS_Topology2();

                            DataTable tableMeasureConfigsEnabled = WS_Topology_Measure4.GetMeasurementConfigurationsEnabled();
                            JArray objArray4 = new JArray();

                            if (tableMeasureConfigsEnabled != null && tableMeasureConfigsEnabled.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableMeasureConfigsEnabled.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("MeasurementType", row["MeasurementType"]?.ToString()?.ToLower() ?? "");

                                    objArray4.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray4));
                            break;
                        case "listSampleToMeasurementEnabled":
                            // Passed to the service exactly as received, which is null when the
                            // parameter is absent.
                            string measurementType = context.Request["measurementType"];
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure5 = new WS_Topology2();

                            DataTable tableSampleToMeasuresEnable = WS_Topology_Measure5.GetSampleConfigurationsEnabled(measurementType);
                            JArray objArray5 = new JArray();

                            if (tableSampleToMeasuresEnable != null && tableSampleToMeasuresEnable.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableSampleToMeasuresEnable.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("SampleType", row["SampleType"].ToString());

                                    objArray5.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray5));
                            break;
                        // Mirrors the enabled case, but calls GetSampleConfigurationsDisabled.
                        case "listSampleToMeasurementDisabled":
                            string measurementType2 = context.Request["measurementType"];
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure6 = new WS_Topology2();

                            DataTable tableSampleToMeasuresEnable2 = WS_Topology_Measure6.GetSampleConfigurationsDisabled(measurementType2);
                            JArray objArray6 = new JArray();

                            if (tableSampleToMeasuresEnable2 != null && tableSampleToMeasuresEnable2.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableSampleToMeasuresEnable2.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("SampleType", row["SampleType"].ToString());

                                    objArray6.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray6));
                            break;
                        case "listColorScales":
                            WsTopologyHelpers.WS_Topology2 WS_Topology_Measure7 = new WS_Topology2();

                            DataTable tableColorScales = WS_Topology_Measure7.GetColorScales();
                            JArray objArray7 = new JArray();

                            if (tableColorScales != null && tableColorScales.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableColorScales.Rows)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("ColorName", row["ColorName"].ToString());
                                    obj.Add("ColorCode", row["ColorCode"].ToString());
                                    obj.Add("ProgressID", Convert.ToInt32(row["ProgressID"]));
                                    obj.Add("ConfigurationID", Convert.ToInt32(row["ConfigurationID"]));
                                    // The tooltip text is looked up in the "Network" global
                                    // resource, using the row's Tooltip column as the resource
                                    // key.
                                    obj.Add("Tooltip", (string)HttpContext.GetGlobalResourceObject("Network", row["Tooltip"].ToString()));

                                    objArray7.Add(obj);
                                }
                            }

                            context.Response.Write(JsonConvert.SerializeObject(objArray7));
                            break;
                        case "profiles":
                            WsGartatro.WS_Gartatro WS_Gartatro_Profile = new WsGartatro.WS_Gartatro();
                            // The session "Culture" value is passed to the service. Count here is
                            // the number of returned rows, not a paging total.
                            DataTable Profiles = WS_Gartatro_Profile.GetAvaliableProfiles((string)_context.Session["Culture"]);
                            var rows_ = (from z in Profiles.AsEnumerable()
                                         select new
                                         {
                                             day_type = z.Field<string>("day_type"),
                                             day_type_description = z.Field<string>("day_type_description"),
                                             translation = z.Field<string>("translation")
                                         });

                            var xresponsep = new xResponse();
                            xresponsep.list = rows_;

                            xresponsep.Count = Profiles != null && Profiles.Rows.Count > 0 ? Profiles.Rows.Count : 0;

                            context.Response.Write(JsonConvert.SerializeObject(xresponsep));
                            break;
                        case "profilebydate":
                            WsGartatro.WS_Gartatro WS_Gartatro_ProfileD = new WsGartatro.WS_Gartatro();
                            // Uses the parsed "enddate" when one was supplied and parsed, and the
                            // current local time otherwise.
                            DataTable ProfilesD = WS_Gartatro_ProfileD.GetAvaliableProfilesByDate((string)_context.Session["Culture"], dtEnd.HasValue ? dtEnd.Value : DateTime.Now);
                            var rows_D = (from z in ProfilesD.AsEnumerable()
                                          select new
                                          {
                                              day_type = z.Field<string>("day_type"),
                                              day_type_description = z.Field<string>("day_type_description"),
                                              translation = z.Field<string>("translation")
                                          });

                            var xresponsepD = new xResponse();
                            xresponsepD.list = rows_D;

                            xresponsepD.Count = ProfilesD != null && ProfilesD.Rows.Count > 0 ? ProfilesD.Rows.Count : 0;

                            context.Response.Write(JsonConvert.SerializeObject(xresponsepD));
                            break;
                        case "setprofile":
                            WsGartatro.WS_Gartatro WS_Gartatro_SetProfile = new WsGartatro.WS_Gartatro();
                            // The profile text is passed with the fixed second argument 1. A
                            // return of -1 sets success to false; any other value, for example 12,
                            // gives success true and profile_id 12.
                            var Result = WS_Gartatro_SetProfile.SetProfile(context.Request["profile"], 1);
                            var xresponsepp = new
                            {
                                success = (Result != -1),
                                profile_id = Result
                            };

                            context.Response.Write(JsonConvert.SerializeObject(xresponsepp));
                            break;
                        case "takeroadbyarc":
                            WsGartatro.WS_Gartatro Gartatro = new WsGartatro.WS_Gartatro();
                            string roadName = "";
                            int arc_id = -1;
                            int objectId;
                            // "objectIdType" is expected as "type-id". For example, "vms-15" gives
                            // featureType "vms" and objectId 15. A non-numeric id part leaves
                            // objectId at 0, and a value with no '-' makes objt[1] throw.
                            String[] objt = context.Request["objectIdType"].Split('-');
                            string featureType = objt[0];
                            Int32.TryParse(objt[1], out objectId);
                            // First looks up the arc linked to the UI object, then the road name
                            // for that arc. When either step finds nothing, the reply keeps arcid
                            // -1 and an empty roadName.
                            DataTable dtShowObjects = new WS_Topology2().GetArcIdFromUITab(objectId, featureType);

                            if (dtShowObjects != null && dtShowObjects.Rows.Count > 0)
                            {
                                DataRow dr = dtShowObjects.Rows[0];
                                if (dr["ArcId"] != DBNull.Value)
                                {
                                    Int32.TryParse(dr["ArcId"].ToString(), out arc_id);
                                }

                                if (arc_id != -1)
                                {
                                    // The table variable is reused for the second lookup, so dr
                                    // below refers to the road-name result.
                                    dtShowObjects = null;
                                    dtShowObjects = Gartatro.GetRoadName(arc_id);
                                    if (dtShowObjects != null)
                                    {
                                        dr = dtShowObjects.Rows[0];
                                        if (dr["road_name"] != DBNull.Value)
                                        {
                                            roadName = dr["road_name"].ToString();
                                        }
                                    }
                                }
                            }
                            var resultAux = new
                            {
                                arcid = arc_id,
                                roadName = roadName
                            };

                            context.Response.Write(JsonConvert.SerializeObject(resultAux));
                            break;
                        // Parses "objectIdType" the same way as "takeroadbyarc" and reuses that
                        // case's featureType and objectId variables. The service's return value is
                        // written as the "result" property.
                        case "deleteArcIdRoad":
                            String[] objx = context.Request["objectIdType"].Split('-');
                            featureType = objx[0];
                            Int32.TryParse(objx[1], out objectId);

                            var resax = new
                            {
                                result = (new WS_Topology2()).DeleteArcIdFromUITab(objectId, featureType)
                            };
                            context.Response.Write(JsonConvert.SerializeObject(resax));
                            break;
                        default:
                            // Any other objtype is treated as a system name, and a searchable,
                            // paged status list is built for it. "objects" and "sEditLayers" are
                            // passed through unchanged.
                            string clusterObjects = string.Empty;
                            if (context.Request["objects"] != null)
                            {
                                clusterObjects = context.Request["objects"].ToString();
                            }
                            string sEditLayers = "";
                            if (context.Request["sEditLayers"] != null)
                            {
                                sEditLayers = context.Request["sEditLayers"].ToString();
                            }
                            float.TryParse(context.Request["x1"], NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
                            float.TryParse(context.Request["x2"], NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
                            float.TryParse(context.Request["y1"], NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
                            float.TryParse(context.Request["y2"], NumberStyles.Float, CultureInfo.InvariantCulture, out y2);
                            limit = 15;
                            int.TryParse(context.Request["limit"], out limit);
                            int.TryParse(context.Request["start"], out start);
                            string objType = context.Request["objtype"].ToString();
                            // Defaults to the current local time rounded down to the minute. For
                            // "path" the default is five minutes earlier. A non-empty "mapDate"
                            // parameter overrides either default.
                            mapDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture);
                            caller = string.Empty;
                            bool showMinorPaths = true;
                            if ("path".Equals(objType))
                            {
                                mapDate = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture);
                                // The caller and showMinorPaths are read only for "path". When
                                // bool.Parse rejects the text, showMinorPaths stays true.
                                if (context.Request["caller"] != null)
                                {
                                    caller = context.Request["caller"].ToString();
                                }
                                if (context.Request["showMinorPaths"] != null)
                                {
                                    string minorPaths = context.Request["showMinorPaths"].ToString();
                                    try
                                    {
                                        showMinorPaths = bool.Parse(minorPaths);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            if (context.Request["mapDate"] != null && context.Request["mapDate"] != "")
                            {
                                mapDate = context.Request["mapDate"].ToString();
                            }
                            // A non-empty trigger becomes the case-insensitive search text that
                            // GetStatusBySystem matches against names, codes and descriptions.
                            string trigger = null;
                            if (!string.IsNullOrEmpty(context.Request["trigger"]))
                            {
                                trigger = context.Request["trigger"];
                            }
                            // The bounds array is built as x1, x2, y1, y2. GetStatusBySystem
                            // reorders the values for the service.
                            dynamic statusResult = GetStatusBySystem(context.Request["objtype"], new float[] { x1, x2, y1, y2 }, start, limit, trigger, mapDate, clusterObjects, sEditLayers, showMinorPaths, caller);
                            context.Response.Write(JsonConvert.SerializeObject(statusResult));
                            break;
                    }
                    break;
                case "edit":
                    // featureId uses the same "type-id" form as objectIdType. The label position
                    // and visibility come from lblX, lblY and lblVis, and the colour string from
                    // lblCol is passed on as text.
                    string featureId = context.Request["featureId"];
                    string xl = context.Request["lblX"];
                    string yl = context.Request["lblY"];
                    string visl = context.Request["lblVis"];
                    string colorl = context.Request["lblCol"];
                    double lon = 0;
                    double lat = 0;
                    int arcId = -1;
                    Int32.TryParse(context.Request["arcId"], out arcId);
                    double.TryParse(context.Request["lon"], NumberStyles.Float, CultureInfo.InvariantCulture, out lon);
                    double.TryParse(context.Request["lat"], NumberStyles.Float, CultureInfo.InvariantCulture, out lat);
                    int xlabel = 0;
                    int ylabel = 0;
                    Int32.TryParse(xl, NumberStyles.Integer, CultureInfo.InvariantCulture, out xlabel);
                    Int32.TryParse(yl, NumberStyles.Integer, CultureInfo.InvariantCulture, out ylabel);
                    bool vislabel = true;
                    bool.TryParse(visl, out vislabel);
                    // A featureId without '-' makes featureParts[1] throw, and a non-numeric id
                    // part makes Convert.ToInt32 throw below.
                    string[] featureParts = featureId.Split('-');
                    string object_id_type = featureParts[0];
                    string object_id = featureParts[1];
                    // Three client-side type prefixes are renamed to the type names sent to the
                    // topology service. All other prefixes are passed unchanged.
                    if (object_id_type == "detection_unit") { object_id_type = "detectionunit"; }
                    if (object_id_type == "parkingvms") { object_id_type = "parkingsign"; }
                    if (object_id_type == "vms") { object_id_type = "variablemessagesign"; }
                    bool isUpdated = false;
                    // The service's boolean is written as bare JSON true or false.
                    isUpdated = WS_Topology.UpdateMapObjectPosition(Convert.ToInt32(object_id), lon, lat, xlabel, ylabel, vislabel, colorl, object_id_type, arcId);
                    context.Response.Write(JsonConvert.SerializeObject(isUpdated));
                    break;
                case "remove":
                    string featureId_object = context.Request["featureId"];
                    WsTopology.WS_Topology2 WS_Topology_Remove = new WsTopology.WS_Topology2();
                    // Parses the id and renames the type exactly as "edit" does.
                    String[] objecta = featureId_object.Split('-');
                    string object_id_type_o = objecta[0];
                    string object_id_type_o_id = objecta[1];
                    if (object_id_type_o == "detection_unit") { object_id_type_o = "detectionunit"; }
                    if (object_id_type_o == "parkingvms") { object_id_type_o = "parkingsign"; }
                    if (object_id_type_o == "vms") { object_id_type_o = "variablemessagesign"; }
                    WS_Topology_Remove.RemoveMapObjectFromMap(Convert.ToInt32(object_id_type_o_id), object_id_type_o);
                    // Writes true whenever the removal call returns without throwing. Nothing
                    // reads a result from it.
                    context.Response.Write(JsonConvert.SerializeObject(true));
                    break;
                case "area":
                    WsTopology.WS_Topology2 WTOP = new WsTopology.WS_Topology2();
                    int userId = -1;
                    // Without a session, or with no user stored in it, userId stays -1. A failed
                    // cast is also caught and leaves -1.
                    if (HttpContext.Current.Session != null && HttpContext.Current.Session["currentUser"] != null)
                    {
                        try
                        {
                            userId = ((User)HttpContext.Current.Session["currentUser"])._iUserID;
                        }
                        catch
                        {
                        }
                    }
                    DataTable areas = WTOP.WGetAreas(userId);

                    StringBuilder areaGeoJSON = new StringBuilder();

                    if (areas != null)
                    {
                        // The FeatureCollection is built by string concatenation, so the tabs and
                        // line breaks are only layout. Every area is checked with UserCan, and
                        // rowCount puts a comma before each emitted feature except the first. For
                        // example, with three rows where the second is denied, two features are
                        // written, separated by one comma.
                        areaGeoJSON.Append
                            (
                            "{\r\n" +
                            "\t\t\t\t\t    \"type\": \"FeatureCollection\", \r\n" +
                            "\t\t\t\t\t    \"features\": [\r\n" +
                            "\t\t\t\t\t"
                            );
                        int rowCount = 0;

                        foreach (DataRow area in areas.Rows)
                        {
                            int rowAreaId = Convert.ToInt32(area["AreaId"]);
                            if (OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan
                     ("MAPVIEW_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, rowAreaId))
                            {
                                if (rowCount > 0)
                                {
                                    areaGeoJSON.Append(",");
                                }
                                rowCount++;

                                string desc = "";
                                if (area["Description"] != DBNull.Value)
                                {
                                    // JavaScriptStringEncode escapes quotes and backslashes, so
                                    // the description cannot end the JSON string literals early.
                                    // The encoded text is reused for the title, name, tooltip and
                                    // label.
                                    desc = HttpUtility.JavaScriptStringEncode(area["Description"].ToString());
                                }

                                string goemetryCoord = "";
                                if (area["Coordinates"] != DBNull.Value)
                                {
                                    // Inserted without changes between "[[" and "]]", so the
                                    // column must already hold the polygon's comma-separated [x,y]
                                    // positions for the result to be a valid GeoJSON ring.
                                    goemetryCoord = area["Coordinates"].ToString();
                                }

                                string areaColor = "#A5CEF2";
                                if (area["Color"] != DBNull.Value)
                                {
                                    // The stored colour has no leading '#', so one is added. Areas
                                    // with no colour get the default fill.
                                    areaColor = ("#" + area["Color"].ToString());
                                }

                                string areaOpacity = "0.4";
                                if (area["Opacity"] != DBNull.Value)
                                {
                                    // The stored opacity is a percentage divided by 100, so 40
                                    // becomes 0.4. The cap of 100 applies to the quotient and only
                                    // matters above 10000. Formatting with the invariant culture
                                    // keeps the decimal point a '.' inside the JSON.
                                    areaOpacity = ((Convert.ToDouble(area["Opacity"]) / 100) > 100 ? 100 : (Convert.ToDouble(area["Opacity"]) / 100)).ToString(
                                        CultureInfo.InvariantCulture);
                                }

                                string borderSize = "0.7";
                                if (area["BorderSize"] != DBNull.Value)
                                {
                                    // Same scaling as opacity: a stored 70 gives a stroke width of
                                    // 0.7, and a missing value gives 0.7 as well.
                                    borderSize = ((Convert.ToDouble(area["BorderSize"]) / 100) > 100 ? 100 : (Convert.ToDouble(area["BorderSize"]) / 100)).ToString(
                                         CultureInfo.InvariantCulture);
                                }

                                areaGeoJSON.Append
                                    (
                                    "\r\n" +
                                    "\t\t\t\t\t\t\t{\r\n" +
                                    "\t\t\t\t\t\t\t\t\"type\": \"Feature\", \r\n" +
                                    "\t\t\t\t\t\t\t\t\"geometry\": {\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"type\": \"Polygon\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"coordinates\": \r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\t\t[[" + goemetryCoord + "]]\r\n" +
                                    "\t\t\t\t\t\t\t\t},\t\r\n" +
                                    "\t\t\t\t\t\t\t\t\"properties\": {\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"graphicTitle\": \"" + desc + "\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"id\": " + rowAreaId.ToString() + ",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"name\": \"" + desc + "\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"tooltip\": \"" + desc + "\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\"style\" :\t{\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"fillColor\": \"" + areaColor + "\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"fillOpacity\": " + areaOpacity + ",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"fontColor\": \"white\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"fontFamily\": \"Courier New, monospace\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"fontSize\": \"12px\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"fontWeight\": \"bold\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"label\": \"" + desc + "\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"labelOutlineColor\": \"black\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"labelOutlineWidth\": 2,\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"pointRadius\": 2,\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"strokeColor\": \"#000000\",\r\n" +
                                    "\t\t\t\t\t\t\t\t\t\t\"strokeWidth\": " + borderSize + "\r\n" +
                                    "\t\t\t\t\t\t\t\t\t}\r\n" +
                                    "\t\t\t\t\t\t\t\t}\r\n" +
                                    "\t\t\t\t\t\t\t\t\r\n" +
                                    "\t\t\t\t\t\t\t}");
                            }
                        }



                        areaGeoJSON.Append
                              (
                              "]\r\n" +
                              "\t\t\t\t\t}\r\n" +
                              "\t\t\t\t\t"
                              );
                    }

                    // HttpResponse.Write receives the builder as an object and writes its text.
                    // When the service returned no table, the builder is empty and the body stays
                    // blank.
                    context.Response.Write(areaGeoJSON);
                    break;
                case "arcsintopath":
                    WsGartatro.WS_Gartatro Gartatro_ = new WsGartatro.WS_Gartatro();
                    string pathId = context.Request["pathid"];
                    // pathid must be an integer text, because Convert.ToInt32 throws otherwise.
                    // The first row's ArcFilter is written as a JSON string, and an empty result
                    // writes nothing.
                    DataTable ArcIds = Gartatro_.GetPathComponents(Convert.ToInt32(pathId));
                    if (ArcIds != null && ArcIds.Rows.Count > 0)
                    {
                        string cql = ArcIds.Rows[0]["ArcFilter"] as string;
                        context.Response.Write(JsonConvert.SerializeObject(cql));
                    }
                    break;
                case "parsepathcql":
                    WsGartatro.WS_Gartatro Gartatro_P = new WsGartatro.WS_Gartatro();
                    string pathid = context.Request["pathid"];

                    // Reads the "PathSearchCQL" template from the graph configuration table.
                    var CqlTemplate = new WebDesktopApp.WS_Configuration.WS_Configuration().GetOmniaGraphConfig().AsEnumerable().FirstOrDefault(row => row.Field<string>("ParamName") == "PathSearchCQL")?.Field<string>("ParamValue");

                    string CqlResult = CqlTemplate;
                    DataTable ArcIdsP = null;
                    string ArcIdsR = String.Empty;

                    // Placeholders are filled in a fixed order: {vendor} from GetPathComponents,
                    // {ID_PATH} with the raw pathid, then {id_arc} from GetPathArcIds. Text
                    // inserted earlier is checked again by the later Contains tests. When a lookup
                    // returns no rows, its placeholder stays in the output.
                    if (CqlResult.Contains("{vendor}"))
                    {
                        ArcIdsP = Gartatro_P.GetPathComponents(Convert.ToInt32(pathid));
                        if (ArcIdsP != null && ArcIdsP.Rows.Count > 0)
                        {
                            ArcIdsR = ArcIdsP.Rows[0]["ArcFilter"] as string;
                            CqlResult = CqlResult.Replace("{vendor}", ArcIdsR);
                        }
                    }
                    if (CqlResult.Contains("{ID_PATH}"))
                    {
                        // For example, with pathid "12", a template ending in "= {ID_PATH}" ends
                        // in "= 12".
                        CqlResult = CqlResult.Replace("{ID_PATH}", pathid);
                    }

                    if (CqlResult.Contains("{id_arc}"))
                    {
                        ArcIdsP = Gartatro_P.GetPathArcIds(Convert.ToInt32(pathid));
                        if (ArcIdsP != null && ArcIdsP.Rows.Count > 0)
                        {
                            ArcIdsR = ArcIdsP.Rows[0]["ArcFilter"] as string;
                            CqlResult = CqlResult.Replace("{id_arc}", ArcIdsR);
                        }
                    }

                    context.Response.Write(JsonConvert.SerializeObject(CqlResult));
                    break;
            }

            // Every branch ends here. Exceptions from Flush or End are caught and ignored,
            // including after "exportArcs" has already ended the response.
            try
            {
                context?.Response?.Flush();
                context?.Response?.End();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An app-relative "~/..." path is first turned into a rooted virtual path under the
        /// application, and then combined with the current request URL. For example, "~/img/a.png"
        /// in an application mounted at "/app" becomes the request's scheme and host followed by
        /// "/app/img/a.png". Other relative paths resolve against the request URL under the Uri
        /// rules.
        /// </summary>
        string ResolveUrl(string url)
        {
            if (url.StartsWith("~"))
            {
                url = VirtualPathUtility.ToAbsolute(url);
            }
            return new Uri(_context.Request.Url, url).ToString();
        }

        /// <summary>
        /// A negative panel id returns -1 without calling the service. Service exceptions are
        /// written to the debug output and also yield -1, so a caller cannot tell a failure from
        /// "no corridor".
        /// </summary>
        private int GetCorridorByPanel(int panelId)
        {
            int domainId = -1;
            if (panelId >= 0)
            {
                try
                {
                    WsGartatro.WS_Gartatro Gartatro = new WsGartatro.WS_Gartatro();
                    domainId = Gartatro.GetCorridorByPanel(panelId);
                }
                catch (Exception e)
                {
                    Debug.Print(e.Message);
                }
            }
            return domainId;
        }

        #region Private methods

        /// <summary>
        /// Parses with the invariant culture and returns null instead of throwing on bad input.
        /// </summary>
        private static DateTime? GetDateFromString(string sDate)
        {
            DateTime? returnVal = null;
            try { returnVal = DateTime.Parse(sDate, CultureInfo.InvariantCulture); }
            catch { returnVal = null; }
            return returnVal;
        }

        /// <summary>
        /// The service receives the bounds as bounds[0], bounds[2], bounds[1], bounds[3]. Given the
        /// caller's x1, x2, y1, y2 array, that is x1, y1, x2, y2. The returned rows are converted
        /// to dynamic objects, filtered by sCustom and paged in memory. The reply holds the page, a
        /// success flag and the filtered total.
        /// </summary>
        private object GetStatusBySystem(string system, float[] bounds, int start, int limit, string sCustom, string mapDate, string ClusterObjects, string sEditLayers, bool showMinorPaths = true, string caller = "")
        {
            dynamic result = new System.Dynamic.ExpandoObject();
            List<dynamic> _rows = new List<dynamic>();
            WebDesktopApp.WS_Status.WS_Status2 wSStatus = new WebDesktopApp.WS_Status.WS_Status2();
            wSStatus.Timeout = -1;
            DataTable t = wSStatus.MSGetDataBySystem(system
                , bounds[0]
                , bounds[2]
                , bounds[1]
                , bounds[3]
                , mapDate
                , ClusterObjects, sEditLayers, showMinorPaths, caller);
            if (t != null && t.Rows.Count > 0)
            {
                foreach (DataRow r in t.Rows)
                {
                    try
                    {
                        dynamic row = new System.Dynamic.ExpandoObject();
                        // Path rows are keyed by ID_PATH with the fixed Device value 37. Length
                        // and speed are rounded to two decimals, so an OBS_SPEED of 42.456 becomes
                        // 42.46. A speed or travel time of -1 becomes null, as does a DBNull cell.
                        if ("path".Equals(system))
                        {
                            row.OID = (int)r["ID_PATH"];
                            row.Device = 37;
                            row.Name = r["NAME"] as string;
                            row.Len = null;
                            if (r["LENGTH"] != DBNull.Value)
                            {
                                row.Len = Math.Round((double)r["LENGTH"], 2);
                            }

                            row.Speed = null;
                            if (r["OBS_SPEED"] != DBNull.Value)
                            {
                                row.Speed = Math.Round((float)r["OBS_SPEED"], 2);
                                if (-1 == row.Speed)
                                    row.Speed = null;
                            }
                            row.TTime = null;
                            if (r["OBS_T_TIME"] != DBNull.Value)
                            {
                                row.TTime = (float)r["OBS_T_TIME"];
                                if (-1 == row.TTime)
                                    row.TTime = null;
                            }
                            row.Geom = null;
                            if (r["GEO"] != DBNull.Value)
                            {
                                row.Geom = r["GEO"] as string;
                            }

                            // Keeps the row only when the name contains sCustom, ignoring case. A
                            // null name makes IndexOf throw; the catch below then drops the row.
                            if (!string.IsNullOrEmpty(sCustom))
                            {
                                if (row.Name.IndexOf(sCustom, 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                                    _rows.Add(row);
                            }
                            else
                                _rows.Add(row);
                        }
                        else
                        {
                            // Other systems take the type, id, code and description columns. A row
                            // matches when its code or its description contains the search text. A
                            // null code throws before the description is tried, so that row is
                            // dropped.
                            row.Device = (int)r["TID"];
                            row.OID = (int)r["OID"];
                            row.Code = r["CODE"] as string;
                            row.Description = r["DESCR"] as string;
                            if (!string.IsNullOrEmpty(sCustom))
                            {
                                if (row.Code.IndexOf(sCustom, 0, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                                row.Description.IndexOf(sCustom, 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                                    _rows.Add(row);
                            }
                            else
                                _rows.Add(row);
                        }
                    }
                    catch (Exception exc)
                    {
                        // A row that fails any cast or column lookup is skipped, and the loop
                        // continues with the next row.
                        string errorMessageExc = exc.Message;
                    }
                }

            }
            // Paging is applied after filtering. For example, 40 matching rows with start 15 and
            // limit 15 return rows 15 to 29 and a total of 40. A limit of 0 returns an empty page
            // while still reporting the total.
            result.rows = _rows.Skip(start).Take(limit);
            result.success = true;
            result.total = _rows.Count; ;
            return result;
        }

        private string[] GetFiltersFromRequest(string objtype, string sFilters)
        {
            //[
            //{"property":"startDate"
            //,"type":"date"
            //,"operator":"gt"
            //,"value":"\/Date(1473458400000)\/"},
            //{"property":"department","type":"string","operator":"eq","value":"foo'bar"}
            //]
            List<Filter> filters = GetFilterConditions(sFilters);
            // Defaults apply only when no usable filter came in. For "arcs" and "arcmeasures", the
            // list filter below becomes " funcRoundClass in (0,1,2,3,4,5,6)". Other objtypes send
            // an empty array.
            if (filters.Count == 0)
            {
                switch (objtype)
                {
                    case "arcs":
                        filters.Add(new Filter { Field = "funcRoundClass", Op = Filter.OperationEnum.IN, FieldContentType = Filter.FieldType.List, Value = new int[] { 0, 1, 2, 3, 4, 5, 6 } });
                        break;
                    case "arcmeasures":
                        filters.Add(new Filter { Field = "funcRoundClass", Op = Filter.OperationEnum.IN, FieldContentType = Filter.FieldType.List, Value = new int[] { 0, 1, 2, 3, 4, 5, 6 } });
                        break;
                }
            }
            // Each Filter becomes exactly one where string, in request order. A rejected field
            // name becomes "1 = 0 ", which matches no rows.
            return filters.Select(filter =>
            {
                return GetWhereString(filter);
            }).ToArray();
        }

        private string[] GetSortersFromRequest(string objtype, string sSorters)
        {
            List<Sorter> sorters = GetSortConditions(sSorters);
            // Only when the request sent no usable sorter, "arcs" orders by funcRoundClass and
            // then Description, and "arcmeasures" by funcRoundClass and then road_name.
            if (sorters.Count == 0)
            {
                switch (objtype)
                {
                    case "arcs":
                        sorters.Add(new Sorter { Field = "funcRoundClass", Op = Sorter.OperationEnum.ASC });
                        sorters.Add(new Sorter { Field = "Description", Op = Sorter.OperationEnum.ASC });
                        break;
                    case "arcmeasures":
                        sorters.Add(new Sorter { Field = "funcRoundClass", Op = Sorter.OperationEnum.ASC });
                        sorters.Add(new Sorter { Field = "road_name", Op = Sorter.OperationEnum.ASC });
                        break;
                }
            }
            string[] response = new string[sorters.Count];
            for (int x = 0; x < sorters.Count; x++)
            {
                // Joins the field and the enum name with a space. For example, a request sorting
                // "length" with direction "DESC" yields "length DESC".
                response[x] = sorters[x].Field + " " + sorters[x].Op.ToString();
            }
            return response;
        }

        /// <summary>
        /// The JSON array is read as Json.NET objects and accessed through dynamic, so a missing
        /// "property", "type", "operator" or "value" key throws, and the exception reaches the
        /// caller. Only the types string, numeric, date and list are kept; any other type drops the
        /// entry. For example, property road_name with type "string", operator "like" and value
        /// "ab" becomes a Text CONTAINS filter.
        /// </summary>
        private List<Filter> GetFilterConditions(string stringFilter)
        {
            List<Filter> conditions = new List<Filter>();
            if (!String.IsNullOrWhiteSpace(stringFilter))
            {
                dynamic filters = JsonConvert.DeserializeObject<List<object>>(stringFilter);
                for (int x = 0; x < filters.Count; x++)
                {
                    bool add = false;
                    Filter condition = new Filter();
                    string field = filters[x]["property"].Value;
                    switch ((string)filters[x]["type"].Value)
                    {
                        case "string":
                            condition.FieldContentType = Filter.FieldType.Text;
                            add = true;
                            break;
                        case "numeric":
                            condition.FieldContentType = Filter.FieldType.Numeric;
                            add = true;
                            break;
                        case "date":
                            condition.FieldContentType = Filter.FieldType.DateTime;
                            add = true;
                            break;
                        case "list":
                            condition.FieldContentType = Filter.FieldType.List;
                            add = true;
                            break;
                    }
                    if (add)
                    {
                        // "eq", "lt", "gt" and "in" map to their operations. Any other operator
                        // text, including a missing one, becomes CONTAINS.
                        switch ((string)filters[x]["operator"].Value)
                        {
                            case "eq":
                                condition.Op = Filter.OperationEnum.EQUALS;
                                add = true;
                                break;
                            case "lt":
                                condition.Op = Filter.OperationEnum.BEFORE;
                                break;
                            case "gt":
                                condition.Op = Filter.OperationEnum.AFTER;
                                break;
                            case "in":
                                condition.Op = Filter.OperationEnum.IN;
                                break;
                            default:
                                condition.Op = Filter.OperationEnum.CONTAINS;
                                break;
                        }
                        condition.Field = field;
                        // List values are copied element by element from the JSON array as raw
                        // values. GetWhereString later keeps only the elements that parse as
                        // numbers.
                        if (filters[x]["type"].Value == "list")
                        {
                            object[] filtersValues = new object[filters[x]["value"].Count];
                            for (int i = 0; i < filtersValues.Length; i++)
                            {
                                filtersValues[i] = filters[x]["value"][i].Value;
                            }
                            condition.Value = filtersValues;
                        }
                        else
                        {
                            condition.Value = filters[x]["value"].Value;
                        }

                        conditions.Add(condition);
                    }
                }
            }
            return conditions;
        }

        private string GetWhereString(Filter filter)
        {
            string whereString = "";

            // The field name is checked first, because it is placed into the string without
            // quoting. A rejected name yields "1 = 0 ", so the query returns no rows instead of
            // failing.
            if (!IsSafeFieldName(filter.Field))
            {
                return "1 = 0 ";
            }

            switch (filter.FieldContentType)
            {
                case Filter.FieldType.Text:
                    // CONTAINS becomes a LIKE with wildcards on both sides. Every other operation
                    // becomes equality. Quotes are doubled, so the value O'Neil is written as
                    // 'O''Neil'.
                    if (filter.Op == Filter.OperationEnum.CONTAINS)
                    {
                        whereString = String.Format("{0} like '%{1}%' ", filter.Field, EscapeString(filter.Value.ToString()));
                    }
                    else
                    {
                        whereString = String.Format("{0} = '{1}' ", filter.Field, EscapeString(filter.Value.ToString()));
                    }
                    break;
                case Filter.FieldType.Numeric:
                    // The value is normalised to invariant number text, and a non-number yields "1
                    // = 0 ". EQUALS, BEFORE and AFTER map to =, < and >. CONTAINS and IN leave the
                    // string empty.
                    string numericValue = GetNumericString(filter.Value);
                    if (numericValue == null)
                    {
                        whereString = "1 = 0 ";
                    }
                    else if (filter.Op == Filter.OperationEnum.EQUALS)
                    {
                        whereString = String.Format("{0} = {1} ", filter.Field, numericValue);
                    }
                    else if (filter.Op == Filter.OperationEnum.BEFORE)
                    {
                        whereString = String.Format("{0} < {1} ", filter.Field, numericValue);

                    }
                    else if (filter.Op == Filter.OperationEnum.AFTER)
                    {
                        whereString = String.Format("{0} > {1} ", filter.Field, numericValue);
                    }
                    break;
                case Filter.FieldType.DateTime:
                    DateTime date = new DateTime();
                    // Convert.ToDateTime reads strings with the current culture. Only the year,
                    // month and day are used, each padded to two digits where needed.
                    date = Convert.ToDateTime(filter.Value);
                    if (filter.Op == Filter.OperationEnum.EQUALS)
                    {
                        // Equality becomes a whole-day range from 00:00:00 to 23:59:59, wrapped in
                        // parentheses. BEFORE compares against the start of the day and AFTER
                        // against its end, so the given day itself is excluded from both.
                        whereString = String.Format("({0} >= {1}",
                                filter.Field,
                                "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                        whereString += String.Format(" AND {0} <= {1}",
                                filter.Field,
                                "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 23:59:59')");
                    }
                    else if (filter.Op == Filter.OperationEnum.BEFORE)
                    {
                        whereString = String.Format("{0} < {1} ",
                                filter.Field,
                                "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                    }
                    else if (filter.Op == Filter.OperationEnum.AFTER)
                    {
                        whereString = String.Format("{0} > {1} ",
                                filter.Field,
                                "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                    }
                    break;
                case Filter.FieldType.List:
                    List<object> tmpList = new List<object>();
                    // Non-numeric elements are dropped without error. For example, the values 1,
                    // "x" and 2.5 give " field in (1,2.5)", and a list with no numbers gives "
                    // field in ()".
                    foreach (var i in filter.Value as IEnumerable)
                    {
                        string listValue = GetNumericString(i);
                        if (listValue != null)
                        {
                            tmpList.Add(listValue);
                        }
                    }
                    whereString = " " + filter.Field + " in (" + String.Join(",", tmpList) + ")";
                    break;
            }

            return whereString;
        }

        private static bool IsSafeFieldName(string field)
        {
            // Accepts a letter or underscore followed by letters, digits, underscores or dots. For
            // example, "t.road_name" passes, while "road name", "a;b" and "1col" fail. Null and
            // empty are rejected.
            return !string.IsNullOrEmpty(field) && Regex.IsMatch(field, @"^[A-Za-z_][A-Za-z0-9_\.]*$");
        }

        private static string GetNumericString(object value)
        {
            double number;
            // Round-trips the value through the invariant culture, so 2.5 stays "2.5" and "1e3"
            // becomes "1000". Thousands separators are not part of NumberStyles.Float, so "1,5"
            // returns null. Null input also returns null.
            if (value != null && double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        private string EscapeString(string toEscapeString)
        {
            // Doubles each single quote so the text stays inside a quoted SQL literal.
            return toEscapeString.Replace("'", "''");
        }

        private List<Sorter> GetSortConditions(string stringSort)
        {
            List<Sorter> sorters = new List<Sorter>();
            // Uses the same dynamic JSON access as GetFilterConditions, so a missing "property" or
            // "direction" key throws. Directions are matched case-sensitively: "desc" matches
            // neither branch and the sorter keeps ASC. Entries with an empty or rejected field
            // name are dropped.
            if (!String.IsNullOrWhiteSpace(stringSort))
            {
                dynamic filters = JsonConvert.DeserializeObject<List<object>>(stringSort);
                for (int x = 0; x < filters.Count; x++)
                {
                    Sorter sorter = new Sorter();
                    string toOrder = filters[x]["property"].Value;
                    string direction = filters[x]["direction"].Value;

                    if (direction.Equals("ASC"))
                    {
                        sorter.Op = Sorter.OperationEnum.ASC;
                    }
                    else if (direction.Equals("DESC"))
                    {
                        sorter.Op = Sorter.OperationEnum.DESC;
                    }

                    sorter.Field = toOrder;

                    if (!toOrder.Equals("") && IsSafeFieldName(toOrder))
                    {
                        sorters.Add(sorter);
                    }
                }
            }
            return sorters;
        }
        #endregion

    }
}

/*
 * Serves the corridor view's AJAX calls: ProcessRequest reads the "request" value and hands off to
 * one private method. Each method reads its own parameters from the stored HttpContext, calls the
 * WS_Corridor web service (or reads an XML or SVG file, or builds a fixed list), and writes a JSON
 * body before flushing and ending the response. The context is kept in a field by ProcessRequest,
 * so the handler methods only work after that assignment. Numeric parameters are parsed with
 * TryParse, so missing or malformed values reach the service as 0. Several methods catch
 * exceptions and then end the response with an empty body, and UpdateArcsForCorridor also sets
 * status 500.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Corridor;
using System.Globalization;
using System.IO;
using System.Linq.Dynamic.Core;

namespace WebDesktopApp
{
    public partial class CorridorShowHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Request context stored by ProcessRequest before it dispatches; every handler method
        /// below reads parameters from it and writes its response through it.
        /// </summary>
        HttpContext _context;
        /// <summary>
        /// When true, the XML and destination-node folders are taken from fixed local paths instead
        /// of being resolved through Server.MapPath.
        /// </summary>
        bool debugging = false;

        public override void ProcessRequest(HttpContext context)
        {
            // The base handler runs first, and only then is the context stored and the request
            // dispatched.
            base.ProcessRequest(context);
            this._context = context;

            // With no "request" value, or a value that matches no case below, nothing is written
            // by this handler and the response is left as the base handler produced it.
            if (this._context.Request["request"] != null)
            {
                string s = this._context.Request["request"].ToString();

                switch (s)
                {
                    case "getArcIDforEventConfigurator":
                        this.GetArcIDForEventConfigurator();
                        break;
                    case "getArcsForDropdown":
                        this.GetArcsForDropdown();
                        break;
                    case "updateArcsForCorridor":
                        this.UpdateArcsForCorridor();
                        break;
                    case "getEvents":
                        this.GetEventsForCorridor();
                        break;
                    case "getArcsDataSourceType":
                        this.GetArcsDataSourceType();
                        break;
                    case "getArcsSampleType":
                        this.GetArcsSampleType();
                        break;
                    case "getColorsConfiguration":
                        this.GetColorsConfiguration();
                        break;
                    case "getArcsColors":
                        this.GetArcsColors();
                        break;
                    case "getAssociationsGUID":
                        this.GetAssociationsGUID();
                        break;
                    case "getArcsAssociationsGUID":
                        this.GetArcsAssociationsGUID();
                        break;
                    case "deleteObjectFromMap":
                        this.DeleteObjectFromMap();
                        break;
                    case "getDistinctArcs":
                        this.GetDistinctArcs();
                        break;
                    case "getTables":
                        this.GetTables();
                        break;
                    case "getStatus":
                        this.GetStatus();
                        break;
                    case "getStatusColors":
                        this.GetStatusColors();
                        break;
                    case "setPathScale":
                        this.SetPathScale();
                        break;
                    case "setTurnPoint":
                        this.SetTurnPoint();
                        break;
                    case "setCollapsed":
                        this.SetCollapsed();
                        break;
                    case "getCollapsedArcs":
                        this.GetCollapsedArcs();
                        break;
                    case "getStatusDestNode":
                        this.GetStatusDestNode();
                        break;
                    case "updateStatusDestNode":
                        this.UpdateStatusDestNode();
                        break;
                    case "getCorridorBackground":
                        this.GetCorridorBackground();
                        break;
                    case "detailsCorridor":
                        this.DetailsCorridor();
                        break;
                    case "getIntersectionSvg":
                        this.GetIntersectionSvg();
                        break;
                    case "getAvailableDestinationNode":
                        this.GetAvailableDestinationNode();
                        break;
                    case "objectsInCorridor":
                        this.ObjectsInCorridor();
                        break;
                    case "featureDetails":
                        this.GetFeatureDetails();
                        break;
                    case "layer":
                        this.GetLayerFeatureAtTime();
                        break;
                    case "featureHistoryDetails":
                        this.GetFeatureHistoryDetails();
                        break;
                    case "updateFeature":
                        this.UpdateFeature();
                        break;
                    case "updatePath":
                        this.UpdatePath();
                        break;
                }
            }
        }

        /// <summary>
        /// Marks or unmarks one arc of a corridor object as a turn point; the body is the Boolean's
        /// text form, "True" or "False", as returned by the service.
        /// </summary>
        private void SetTurnPoint()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorObjectID = 0;
            int arcID = 0;
            int isTurnPoint = 0;
            // TryParse sets its out value to 0 on failure, so a missing or non-numeric parameter
            // is sent to the service as 0 rather than rejected here.
            int.TryParse(_context.Request["CorridorObjectID"], out corridorObjectID);
            int.TryParse(_context.Request["ArcID"], out arcID);
            int.TryParse(_context.Request["IsTurnPoint"], out isTurnPoint);

            bool turnPointUpdated = ws.SetArcTurnPoint(corridorObjectID, arcID, isTurnPoint);

            _context.Response.ContentType = "application/json";
            _context.Response.Write(turnPointUpdated);
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Same shape as SetTurnPoint, for the collapsed flag of one arc; the service result is
        /// written as "True" or "False".
        /// </summary>
        private void SetCollapsed()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorObjectID = 0;
            int arcID = 0;
            int isCollapsed = 0;
            int.TryParse(_context.Request["CorridorObjectID"], out corridorObjectID);
            int.TryParse(_context.Request["ArcID"], out arcID);
            int.TryParse(_context.Request["IsCollapsed"], out isCollapsed);

            bool isCollapsedUpdated = ws.SetArcCollapsed(corridorObjectID, arcID, isCollapsed);

            _context.Response.ContentType = "application/json";
            _context.Response.Write(isCollapsedUpdated);
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Stores the path scale of a corridor; note the parameter names here are "corridorID" and
        /// "value", not the capitalised "CorridorID" used elsewhere.
        /// </summary>
        private void SetPathScale()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;
            int pathScale = 0;
            int.TryParse(_context.Request["corridorID"], out corridorID);
            int.TryParse(_context.Request["value"], out pathScale);

            bool isPathScaleUpdated = ws.SetPathScale(corridorID, pathScale);

            _context.Response.ContentType = "application/json";
            _context.Response.Write(isPathScaleUpdated);
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Removes one object from the map by its ID; without a "deleteId" parameter the service is
        /// still called, with 0.
        /// </summary>
        private void DeleteObjectFromMap()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int deleteId = 0;

            if (_context.Request["deleteId"] != null)
            {
                int.TryParse(_context.Request["deleteId"], out deleteId);
            }

            bool isObjectDeleted = ws.RemoveObjFromMap(deleteId);

            _context.Response.ContentType = "application/json";
            _context.Response.Write(isObjectDeleted);
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Lists, for each arc configured on the corridor, its vendor_id and the GUID of its
        /// association, making one extra service call per arc.
        /// </summary>
        private void GetArcsAssociationsGUID()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                int.TryParse(_context.Request["CorridorID"], out corridorID);
            }

            JObject response = new JObject();
            List<ArcAssociationGUID> detailsList = new List<ArcAssociationGUID>();

            DataTable conf_dt = ws.GetArcsConfigurationForCorridor(corridorID);
            if (conf_dt != null)
            {
                for (int i = 0; i < conf_dt.Rows.Count; i++)
                {
                    DataRow conf_dr = conf_dt.Rows[i];

                    ArcAssociationGUID details = new ArcAssociationGUID();
                    details.vendor_id = Convert.ToString(conf_dr["vendor_id"]);

                    // Looked up per row, so a corridor with N arcs costs N + 1 web service calls.
                    DataTable association = ws.GetArcGUIDForAssociation(details.vendor_id);

                    // Only the first matching row is used; when none is found GUID keeps its
                    // default and the arc is still listed.
                    if (association != null && association.Rows.Count > 0)
                    {
                        details.GUID = Convert.ToString(association.Rows[0]["GUID"]);
                    }

                    detailsList.Add(details);

                }

            }

            // The list is serialized to a string and stored as a string value, so the client
            // receives {"list":"[...]"} and must parse the inner JSON a second time.
            response.Add("list", JsonConvert.SerializeObject(detailsList));

            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(response));
            _context.Response.Flush();
            _context.Response.End();


        }

        /// <summary>
        /// Returns the association GUID of every object of the corridor, one entry per row from the
        /// service, wrapped like the arcs variant as a JSON string under "list".
        /// </summary>
        private void GetAssociationsGUID()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                int.TryParse(_context.Request["CorridorID"], out corridorID);
            }

            DataTable associations = ws.GetAssociationGUID(corridorID);
            JObject response = new JObject();
            List<AssociationGUID> detailsList = new List<AssociationGUID>();
            if (associations != null)
            {
                for (int i = 0; i < associations.Rows.Count; i++)
                {
                    DataRow association_dr = associations.Rows[i];

                    AssociationGUID details = new AssociationGUID();
                    // Convert.ToInt32 throws on a DBNull CorridorObjectID; there is no try block
                    // here, so such a row ends the request with an exception.
                    details.CorridorObjectID = Convert.ToInt32(association_dr["CorridorObjectID"]);
                    details.GUID = Convert.ToString(association_dr["GUID"]);

                    detailsList.Add(details);

                }

            }

            response.Add("list", JsonConvert.SerializeObject(detailsList));

            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(response));
            _context.Response.Flush();
            _context.Response.End();


        }

        /// <summary>
        /// Builds, for each arc of the corridor, the latest value of the chosen measure (table and
        /// column from the request, optionally bounded by maxDateTime) so the client can colour the
        /// arc.
        /// </summary>
        private void GetArcsColors()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                int.TryParse(_context.Request["CorridorID"], out corridorID);
            }

            String tableName = String.Empty;
            if (_context.Request["tableName"] != null)
            {
                tableName = _context.Request["tableName"];
            }

            String columnName = String.Empty;
            if (_context.Request["columnName"] != null)
            {
                columnName = _context.Request["columnName"];
            }

            // maxDateTime is passed on as null when absent, not as an empty string, leaving it to
            // the service to treat "no upper bound".
            String maxDateTime = String.Empty;
            if (_context.Request["maxDateTime"] != null)
            {
                maxDateTime = _context.Request["maxDateTime"];
            }
            else
            {
                maxDateTime = null;
            }


            bool noException = true;
            ArcColorsResponse response = new ArcColorsResponse();
            try
            {

                DataTable measure_dt = ws.GetArcsConfigurationForCorridor(corridorID);

                List<ArcColor> detailsList = new List<ArcColor>();
                if (measure_dt != null)
                {
                    for (int i = 0; i < measure_dt.Rows.Count; i++)
                    {

                        DataRow measure_dr = measure_dt.Rows[i];

                        ArcColor details = new ArcColor();
                        details.ConfigurationID = Convert.ToInt32(measure_dr["ConfigurationID"]);
                        details.vendor_id = Convert.ToString(measure_dr["vendor_id"]);
                        details.progressID = Convert.ToInt32(measure_dr["progressID"]);
                        details.description = Convert.ToString(measure_dr["description"]);

                        // The arc's vendor_id is first mapped to the event configurator's ID_ARC,
                        // and that ID is what the measure lookup is keyed on.
                        DataTable eventConfigurator_dt = ws.GetArcIDForEventConfigurator(details.vendor_id);

                        if (eventConfigurator_dt != null)
                        {
                            // Each missing step (no configurator table, no configurator row, no
                            // colour table, no colour row) falls back to "0", so every arc appears
                            // in the list even without data.
                            if (eventConfigurator_dt.Rows.Count != 0)
                            {

                                DataTable colours = ws.GetColorForArcForMeasure(Convert.ToString(eventConfigurator_dt.Rows[0]["ID_ARC"]), tableName, columnName, maxDateTime);
                                if (colours != null)
                                {
                                    if (colours.Rows.Count != 0)
                                    {
                                        // For the "ev_phr_datex" column the value is passed
                                        // through as text; every other column is read as a number
                                        // first.
                                        if (columnName == "ev_phr_datex")
                                        {
                                            details.selectedMeasureValue = Convert.ToString(colours.Rows[0]["MeasureValue"]);
                                        }
                                        else
                                        {
                                            // Convert.ToSingle and float.ToString use the current
                                            // culture, so a stored 12.50 is returned as "12.5", or
                                            // "12,5" under a comma-decimal culture.
                                            float measureValue = Convert.ToSingle(colours.Rows[0]["MeasureValue"]);
                                            details.selectedMeasureValue = measureValue.ToString();
                                        }
                                    }
                                    else
                                    {
                                        details.selectedMeasureValue = "0";
                                    }
                                }
                                else
                                {
                                    details.selectedMeasureValue = "0";
                                }
                            }
                            else
                            {
                                details.selectedMeasureValue = "0";
                            }

                        }
                        else
                        {
                            details.selectedMeasureValue = "0";
                        }


                        detailsList.Add(details);
                    }
                }

                // total is simply the list length, one per configured arc.
                response.list = detailsList;
                response.total = detailsList.Count;



            }
            catch (Exception ex)
            {
                // On any exception the body stays empty while the status remains 200, so the
                // client sees a successful but empty response.
                noException = false;
            }

            _context.Response.ContentType = "application/json";

            if (noException)
            {
                _context.Response.Write(JsonConvert.SerializeObject(response));
            }

            _context.Response.Flush();
            _context.Response.End();

        }


        /// <summary>
        /// Reads the colour scales from measurementcolors.xml and returns them as a three-level
        /// tree: data source types, their sample types, and each sample type's ordered colour
        /// bounds.
        /// </summary>
        private void GetColorsConfiguration()
        {
            // Get the physical Application path
            string confPath = System.Web.HttpContext.Current.Server.MapPath("~/../WebData/UI/corridor") + "\\measurementcolors.xml";

            if (debugging == true)
            {
                confPath = @"C:\Omnia\Web\WebData\UI\corridor" + "\\measurementcolors.xml";
            }

            XmlDocument doc = new XmlDocument();

            // XmlDocument.Load throws if the file is missing or malformed; nothing here catches
            // it.
            doc.Load(confPath);

            ColorsResponse response = new ColorsResponse();


            List<DataSourceTypeColors> detailsList = new List<DataSourceTypeColors>();
            // Children of the root element are the data source types; enumerating an XmlNode
            // yields its child nodes, so each child's element name becomes a description.
            foreach (XmlNode node in doc.DocumentElement.SelectSingleNode("/TrafficMeasuresConfiguration"))
            {
                DataSourceTypeColors colors = new DataSourceTypeColors();
                colors.description = node.Name;


                List<SampleTypeColors> stcColors = new List<SampleTypeColors>();
                foreach (XmlNode node1 in node)
                {
                    SampleTypeColors details = new SampleTypeColors();
                    details.description = node1.Name;

                    List<ColorBounds> bounds = new List<ColorBounds>();

                    // order restarts at 1 for each sample type and follows document order, giving
                    // the client the sequence of the bands.
                    int colorOrder = 1;
                    // LevelOfService entries are named bands: the element name becomes descr and
                    // no numeric range is read.
                    if (node1.Name == "LevelOfService")
                    {
                        foreach (XmlNode node2 in node1)
                        {
                            ColorBounds colorBounds = new ColorBounds();

                            colorBounds.order = colorOrder++;
                            colorBounds.hexColor = node2.InnerText;
                            colorBounds.descr = node2.Name;

                            bounds.Add(colorBounds);

                        }
                    }
                    else
                    {
                        foreach (XmlNode node2 in node1)
                        {
                            ColorBounds colorBounds = new ColorBounds();

                            colorBounds.order = colorOrder++;
                            colorBounds.hexColor = node2.InnerText;

                            // Other bands carry a conf attribute of the form "min:max"; for
                            // example conf="20:40" gives min 20 and max 40.
                            String conf = node2.Attributes["conf"]?.InnerText;
                            String[] values = conf.Split(':');

                            int min = 0;
                            // A part that does not parse as an integer leaves the bound at 0.
                            Int32.TryParse(values[0], out min);
                            colorBounds.min = min;

                            int max = 0;
                            Int32.TryParse(values[1], out max);
                            colorBounds.max = max;

                            // A max of 0 is treated as open-ended: conf="60:0" yields the band 60
                            // to 100000.
                            if (colorBounds.max == 0)
                            {
                                colorBounds.max = 100000;
                            }

                            bounds.Add(colorBounds);

                        }
                    }

                    details.bounds = bounds;

                    stcColors.Add(details);
                }

                colors.stcColors = stcColors;

                detailsList.Add(colors);
            }

            response.dstColors = detailsList;

            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(response));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Returns a fixed list of four sample types in the order Flow, Density, Speed, Travel
        /// Time; the ids are 2, 4, 6 and 3, not positions, so the client must match on id.
        /// </summary>
        private void GetArcsSampleType()
        {
            bool noException = true;
            SampleTypeResponse response = new SampleTypeResponse();
            try
            {
                List<SampleType> detailsList = new List<SampleType>();

                SampleType details = new SampleType();
                details.id = 2;
                details.description = "Flow";
                details.columnName = "flow";
                // xmlValue is the element name of the matching sample type in
                // measurementcolors.xml, as returned by GetColorsConfiguration; Travel Time is
                // written there without a space.
                details.xmlValue = "Flow";

                SampleType details1 = new SampleType();
                details1.id = 4;
                details1.description = "Density";
                details1.columnName = "dens";
                details1.xmlValue = "Density";

                SampleType details2 = new SampleType();
                details2.id = 6;
                details2.description = "Speed";
                details2.columnName = "speed";
                details2.xmlValue = "Speed";

                SampleType details3 = new SampleType();
                details3.id = 3;
                details3.description = "Travel Time";
                details3.columnName = "t_time";
                details3.xmlValue = "TravelTime";

                detailsList.Add(details);
                detailsList.Add(details1);
                detailsList.Add(details2);
                detailsList.Add(details3);

                response.list = detailsList;
                response.total = detailsList.Count;
            }
            catch (Exception ex)
            {
                // On an exception no body is written but the response is still flushed and ended.
                noException = false;
            }

            _context.Response.ContentType = "application/json";

            if (noException)
            {

                _context.Response.Write(JsonConvert.SerializeObject(response));

            }

            _context.Response.Flush();
            _context.Response.End();

        }

        /// <summary>
        /// Returns a fixed list of four data source types, each paired with the name of the table
        /// that holds its data.
        /// </summary>
        private void GetArcsDataSourceType()
        {
            bool noException = true;
            DataSourceTypeResponse response = new DataSourceTypeResponse();
            try
            {
                List<DataSourceType> detailsList = new List<DataSourceType>();

                DataSourceType details = new DataSourceType();
                details.id = 1;
                details.description = "Observed";
                details.tableName = "D_OBS_ARC_5";

                DataSourceType details1 = new DataSourceType();
                details1.id = 2;
                details1.description = "Predicted";
                details1.tableName = "D_PRE_ARC_5";

                DataSourceType details2 = new DataSourceType();
                details2.id = 3;
                details2.description = "Assigned";
                details2.tableName = "D_ASN_ARC_60";

                DataSourceType details3 = new DataSourceType();
                details3.id = 4;
                details3.description = "Measured";
                details3.tableName = "I_MEAS_ARC_5";

                detailsList.Add(details);
                detailsList.Add(details1);
                detailsList.Add(details2);
                detailsList.Add(details3);

                response.list = detailsList;
                response.total = detailsList.Count;
            }
            catch (Exception ex)
            {
                noException = false;
            }

            _context.Response.ContentType = "application/json";

            if (noException)
            {

                _context.Response.Write(JsonConvert.SerializeObject(response));

            }

            _context.Response.Flush();
            _context.Response.End();
        }
        /// <summary>
        /// Returns, per requested arc, the events layer as GeoJSON, keyed by arc ID in a single
        /// JSON object.
        /// </summary>
        private void GetEventsForCorridor()
        {

            _context.Response.ContentType = "application/json";
            _context.Response.ContentEncoding = System.Text.Encoding.UTF8;

            string[] view = new string[] { };
            if (_context.Request["ArcID"] != null)
            {
                // ArcID is a "|"-separated list; without it the array is empty and the response is
                // {}.
                view = _context.Request["ArcID"].Split('|');
            }

            string customview = _context.Request["view"];

            string startdate = _context.Request["startdate"];
            string enddate = _context.Request["enddate"];

            List<JObject> responses = new List<JObject>();

            JObject response = new JObject();
            // The loop stops before the last segment: "12|34|" splits into "12", "34" and an empty
            // string, and only "12" and "34" are processed.
            for (int i = 0; i < view.Length - 1; i++)
            {
                // The dates are parsed inside the loop, so each arc receives the same start and
                // end bounds.
                DateTime? sd;
                sd = null;
                if (!string.IsNullOrEmpty(startdate))
                {
                    startdate = HttpContext.Current.Server.UrlDecode(startdate);
                    sd = GetDateFromString(startdate);
                }


                DateTime? ed;
                ed = null;
                if (!string.IsNullOrEmpty(enddate))
                {
                    enddate = HttpContext.Current.Server.UrlDecode(enddate);
                    ed = GetDateFromString(enddate);
                }

                // Entries are only added when target is "layer"; for any other target the object
                // written below is empty.
                if (_context.Request["target"] == "layer")
                {
                    string layername = _context.Request["layerid"];

                    int idArea = -1;
                    if (!String.IsNullOrEmpty(_context.Request["selectedarea"]))
                    {
                        // Convert.ToInt32 throws on a non-numeric selectedarea, and nothing here
                        // catches it.
                        idArea = Convert.ToInt32(_context.Request["selectedarea"]);
                    }

                    OmniaLayer layer = GetLayer(_context, layername, customview, "", idArea, sd, ed, view[i]);
                    // Each value is the GeoJSON serialized to a string, so the client parses the
                    // string stored under each arc ID.
                    response.Add(view[i], JsonConvert.SerializeObject(layer.ToGeoJSON((string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"])));
                }
            }
            responses.Add(response);
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(response));
            _context.Response.Flush();
            _context.Response.End();
        }
        /// <summary>
        /// Builds a GeoJSON-type layer of event items for one arc from the service rows; of the
        /// filter arguments, the lookup here uses only EndTime, the culture and the arc ID.
        /// </summary>
        private OmniaLayer GetLayer(HttpContext _context, string layername, string options, 
           string objectid,int filterbyAreaId, DateTime ?StartDate,DateTime ?EndTime,String ArcID)
        {


            OmniaLayer layer = new OmniaLayer("misticevents", OmniaLayer.LayerType.GEOJSON);
            layer.OverrideIconWidth = 44;
            layer.OverrideIconHeight = 26;
           

            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();

            

            // Without an EndTime the service receives an empty time string; otherwise it receives
            // the value formatted as "yyyy-MM-ddTHH:mm:ss" followed by the letter Z.
            String Time = EndTime.HasValue ? Convert.ToDateTime(EndTime).ToString("yyyy-MM-ddTHH:mm:ssZ") : "";


            // The culture string from the shared Util helper is passed so the service can return
            // localized descriptions.
            String Culture = Util.GetCurrentLangForGartatro(_context, true);
        

            DataTable eventDatatable = ws.GetEvents(Time,Culture, ArcID);

            if (eventDatatable != null)
            {
                foreach (DataRow dr in eventDatatable.Rows)
                {
                    // The event instance ID serves both as the item ID and as the "objectid" data
                    // field.
                    OmniaLayerItem item = new OmniaLayerItem(dr["eventInstanceId"].ToString(), OmniaLayerItem.ITEM_TYPE.MISTICEVENT);
                    item.Data["ArcID"] = ArcID;
                    item.Data["objectid"] = dr["eventInstanceId"].ToString();
                    item.Data["title"] = dr["eventCode"].ToString();
                    item.Data["eventDescription"] = dr["eventDescription"].ToString();
                    item.Data["eventSubtypeDescription"] = dr["eventSubtypeDescription"].ToString();


                    item.Data["areaid"] = 0;

                    item.Data["description"] = dr["typeDescr"].ToString();
                    item.Data["layerid"] = layername;
                    item.Data["etype"] = dr["typeDescr"].ToString();
                    item.Data["esubtype"] = dr["subtypeDescr"].ToString();
                    // This is an unboxing cast: the severity column must hold a 16-bit integer, or
                    // an InvalidCastException is thrown.
                    item.Data["severity"] = (short)dr["severity"];
                    item.Data["planned"] = dr["planned"].ToString();
                    item.Data["expired"] = dr["expired"].ToString();
                    item.Data["itype"] = dr["itype"].ToString();
                    item.Data["omniatype"] = "misticevents";
                    item.Data["condition"] = 0;
                    item.Data["source"] = dr["source"].ToString();
                    item.Data["username"] = dr["userName"].ToString();
                    item.Data["valid"] = dr["valid"].ToString();
                    item.Data["validFrom"] = dr["validFrom"].ToString();
                    item.Data["validTo"] = dr["validTo"].ToString();
                    item.Data["lanesBitmask"] = dr["lanesBitmask"].ToString();
                    
                    Double Y;
                    Double X;
                    // Rows with a null or unparsable coordinate are skipped and never added to the
                    // layer; commas are replaced by dots so "12,34" parses as 12.34 under the
                    // invariant culture.
                    if (dr["X"] != DBNull.Value && dr["Y"] != DBNull.Value &&
                        Double.TryParse(dr["Y"].ToString().Replace(',', '.'),
                            System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out Y) &&
                        Double.TryParse(dr["X"].ToString().Replace(',', '.'),
                            System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out X))
                    {
                        item.Data["X"] = Y;
                        item.Data["Y"] = X;
                        layer.AddItem(item.ID, X, Y, item.Data, OmniaLayerItem.ITEM_TYPE.MISTICEVENT, 0, 0, "");
                    }
                }
            }
            return layer;
        }
        /// <summary>
        /// Maps an arc's vendor ID to the event configurator's ID_ARC and returns it as a JSON
        /// string.
        /// </summary>
        private void GetArcIDForEventConfigurator()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            String arcID = string.Empty;
            if (_context.Request["ArcID"] != null)
            {
                arcID = _context.Request["ArcID"];
            }

            bool noException = true;

            String idArc = string.Empty;

            try
            {
                DataTable table = ws.GetArcIDForEventConfigurator(arcID);
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        // Only the first row is read; when no row matches, the response is the
                        // empty JSON string "".
                        idArc = Convert.ToString(table.Rows[0]["ID_ARC"]);
                    }
                }
            }
            catch (Exception ex)
            {
                noException = false;
            }



            _context.Response.ContentType = "application/json";

            if (noException)
            {

                _context.Response.Write(JsonConvert.SerializeObject(idArc));

            }

            _context.Response.Flush();
            _context.Response.End();

        }

        /// <summary>
        /// Saves the destination node of each arc posted as a JSON list and returns the
        /// intersection SVG of every arc that now has one.
        /// </summary>
        private void UpdateArcsForCorridor()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();


            // Deserialization happens outside the try block, so an ArcsDetails value that is
            // missing or is not a JSON array of arcs fails before any arc is updated.
            List<ArcDetails> arcsDetails = JsonConvert.DeserializeObject<List<ArcDetails>>(_context.Request["ArcsDetails"]);


            bool noException = true;
            List<JObject> arcsList = new List<JObject>();
            try
            {

                foreach (ArcDetails arcDetails in arcsDetails)
                {
                    // "noDestNode" and an empty value both clear the destination node; such arcs
                    // are updated but add nothing to the returned list.
                    if (arcDetails.DestinationNode == "noDestNode" || String.IsNullOrEmpty(arcDetails.DestinationNode))
                    {
                        arcDetails.DestinationNode = String.Empty;
                    }
                    else
                    {
                        String destNodeFolder = HttpContext.Current.Server.MapPath("~/../WebData/Backgrounds/Corridors/DestinationNodes");
                        if (debugging == true)
                        {
                            destNodeFolder = @"C:\Omnia\Web\WebData\Backgrounds\Corridors\DestinationNodes";
                        }
                        // Throws if the name points outside the DestinationNodes folder; the catch
                        // below then answers 500, and arcs earlier in the list have already been
                        // saved while later ones are not.
                        String destNodePath = ResolvePathInFolder(destNodeFolder, arcDetails.DestinationNode);

                        String intersectionSvg = GetSvgContent(destNodePath);

                        JObject arc = new JObject();
                        arc.Add("progressID", arcDetails.progressID);
                        arc.Add("intersectionSvg", intersectionSvg);
                        arcsList.Add(arc);
                    }

                    // Called for every arc, whether its destination node was set or cleared above.
                    ws.UpdateArcConfig(arcDetails.ConfigurationID, arcDetails.DestinationNode);

                }
            }
            catch (Exception ex)
            {
                noException = false;
                // Status 500 with an empty body lets the client tell a failed save apart from an
                // empty result.
                _context.Response.StatusCode = 500;
            }

            _context.Response.ContentType = "application/json";

            if (noException)
            {

                _context.Response.Write(JsonConvert.SerializeObject(arcsList));

            }

            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Resolves fileName under baseFolder and rejects any result that lands outside it,
        /// returning the absolute path.
        /// </summary>
        private static String ResolvePathInFolder(String baseFolder, String fileName)
        {
            // The trailing separator makes the prefix test exact: with base "C:\a\b", the root is
            // "C:\a\b\", so a sibling such as "C:\a\bc\x.svg" does not match.
            String root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath collapses ".." segments before the check, so "..\x.svg" under "C:\a\b"
            // becomes "C:\a\x.svg" and is rejected; a rooted fileName replaces root in
            // Path.Combine and is checked the same way.
            String fullPath = Path.GetFullPath(Path.Combine(root, fileName));
            // The comparison ignores case, matching the Windows file system.
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The file must be located inside its base folder.", "fileName");
            }
            return fullPath;
        }


        /// <summary>
        /// Lists the arcs of the corridor with their lanes, length, direction and current
        /// destination node for the configuration dropdowns.
        /// </summary>
        private void GetArcsForDropdown()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                int.TryParse(_context.Request["CorridorID"], out corridorID);
            }
            bool noException = true;
            ArcDetailsResponse response = new ArcDetailsResponse();
            try
            {
                DataTable arcs = ws.GetArcsConfigurationForCorridor(corridorID);

                List<ArcDetails> detailsList = new List<ArcDetails>();
                if (arcs != null)
                {
                    for (int i = 0; i < arcs.Rows.Count; i++)
                    {
                        // Every row except the last is listed: with 5 rows, rows 0 to 3 are
                        // returned and total is 4.
                        if (i != (arcs.Rows.Count - 1))
                        {
                            DataRow arcs_dr = arcs.Rows[i];

                            ArcDetails details = new ArcDetails();
                            details.ConfigurationID = Convert.ToInt32(arcs_dr["ConfigurationID"]);
                            details.vendor_id = Convert.ToString(arcs_dr["vendor_id"]);
                            details.progressID = Convert.ToInt32(arcs_dr["progressID"]);
                            // The "as String" cast yields null for a DBNull description instead of
                            // throwing.
                            details.description = arcs_dr["description"] as String;

                            // A null DestinationNode leaves the field at its default, so the
                            // client receives no node name for that arc.
                            if (arcs_dr["DestinationNode"] != DBNull.Value)
                            {
                                details.DestinationNode = arcs_dr["DestinationNode"] as String;

                            }

                            // Missing lane counts are reported as 0 rather than null.
                            if (arcs_dr["lanes"] != DBNull.Value)
                            {
                                details.lanes = Convert.ToInt32(arcs_dr["lanes"]);
                            }
                            else
                            {
                                details.lanes = 0;
                            }

                            if (arcs_dr["opposite_lanes"] != DBNull.Value)
                            {
                                details.opposite_lanes = Convert.ToInt32(arcs_dr["opposite_lanes"]);
                            }
                            else
                            {
                                details.opposite_lanes = 0;
                            }
                            

                            // length and oneway are converted without a DBNull check, so a null
                            // value in either throws and is caught below, leaving the whole
                            // response empty.
                            details.length = Convert.ToInt32(arcs_dr["length"]);
                            details.oneway = Convert.ToBoolean(arcs_dr["oneway"]);

                            detailsList.Add(details);
                        }


                    }
                }

                response.list = detailsList;
                response.total = detailsList.Count;



            }
            catch (Exception ex)
            {
                noException = false;
            }

            _context.Response.ContentType = "application/json";

            if (noException)
            {
                _context.Response.Write(JsonConvert.SerializeObject(response));
            }

            _context.Response.Flush();
            _context.Response.End();

        }

        /// <summary>
        /// The destination node each arc of the corridor shows: ConfigurationID and file name,
        /// for the arcs that have one.
        /// </summary>
        private void GetStatusDestNode()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;
            // A missing or invalid CorridorID becomes 0.
            int.TryParse(_context.Request["CorridorID"], out corridorID);

            JArray destNodes = new JArray();
            DataTable arcs = ws.GetArcsConfigurationForCorridor(corridorID);
            if (arcs != null)
            {
                foreach (DataRow arcs_dr in arcs.Rows)
                {
                    // Rows whose DestinationNode is DBNull or an empty string are both left out of
                    // the array.
                    if (arcs_dr["DestinationNode"] != DBNull.Value && !String.IsNullOrEmpty(arcs_dr["DestinationNode"] as String))
                    {
                        JObject destNode = new JObject();
                        destNode.Add("ConfigurationID", Convert.ToInt32(arcs_dr["ConfigurationID"]));
                        destNode.Add("progressID", Convert.ToInt32(arcs_dr["progressID"]));
                        destNode.Add("DestinationNode", arcs_dr["DestinationNode"] as String);
                        destNodes.Add(destNode);
                    }
                }
            }

            _context.Response.ContentType = "application/json";
            // Unlike the list methods above, the body is a bare JSON array with no list or total
            // wrapper.
            _context.Response.Write(JsonConvert.SerializeObject(destNodes));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Sets (or, with "noDestNode" or nothing, clears) the destination node of one arc.
        /// </summary>
        private void UpdateStatusDestNode()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int configurationID = 0;
            // A missing or invalid ConfigurationID becomes 0 and is still sent to the service.
            int.TryParse(_context.Request["ConfigurationID"], out configurationID);
            String destinationNode = _context.Request["DestinationNode"];
            // Only the literal "noDestNode" is turned into an empty string; when the parameter is
            // absent the service receives null.
            if (destinationNode == "noDestNode")
            {
                destinationNode = String.Empty;
            }

            // The service result is written as "True" or "False".
            bool isDestNodeUpdated = ws.UpdateArcConfig(configurationID, destinationNode);

            _context.Response.ContentType = "application/json";
            _context.Response.Write(isDestNodeUpdated);
            _context.Response.Flush();
            _context.Response.End();
        }

    }

}

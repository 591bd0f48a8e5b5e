/*
 * Serves JSON for a grid-based web UI that lists detectors, measurement stations, parking houses,
 * environment sensors and network paths with their measurements, and that saves, deletes and lists
 * dynamic content. The "request" value picks a switch case, and each case builds one result string
 * that is written once after the switch. Most listing cases read page and limit, fetch that page
 * and a separate total from the WS_Configuration service, turn the DataTable rows into DTOs with
 * the Prepare helpers, and serialize an OmniaGridDataPaging wrapper. The two network path cases
 * call a REST server instead, and GetFilter and GetSorter turn the grid's filter and sorter JSON
 * into Dynamic LINQ text for it. Any exception thrown while handling a request is caught and
 * answered with status 500 and an empty body.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.Linq.Dynamic;


namespace WebDesktopApp {
    /// <summary>
    /// HTTP handler that dispatches on the "request" parameter and answers with JSON text, or with
    /// nothing for the write-only actions.
    /// </summary>
    public class ElectronicSignsDynamicContentHandler : OmniaBaseHandler {
        /// <summary>
        /// Runs once per request and creates its service clients fresh each time, so no state is
        /// kept between requests.
        /// </summary>
        public override void ProcessRequest(HttpContext context) {
            try {
                WS_Configuration.WS_Configuration ws_conf = new WS_Configuration.WS_Configuration();
                WS_Gartatro.WS_Gartatro ws_mis = new WS_Gartatro.WS_Gartatro();
                string resultJson = string.Empty;
                // The content type is text/plain even though the body is JSON, so callers must
                // parse the text themselves.
                context.Response.ContentType = "text/plain";

                // The HttpRequest indexer looks in the query string, form, cookies and server
                // variables. A missing "request" value makes ToString throw, which the outer catch
                // turns into a 500.
                string action = context.Request["request"].ToString();
                int page = 0;
                int limit = 0;
                DataTable dataTable;

                // An unknown action falls to default and leaves resultJson empty, so the reply is
                // an empty body with status 200.
                switch (action) {
                    #region DETECTORS
                    case "detectors":
                        OmniaGridDataPaging<SensorData> detectorsData = new OmniaGridDataPaging<SensorData>();
                        // Convert.ToInt32 turns a missing (null) value into 0 but throws
                        // FormatException on non-numeric text, which ends in a 500.
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        dataTable = ws_conf.GetDetectorsList(page, limit);
                        List<SensorData> sensorData = PrepareSensorData(dataTable);
                        // The total comes from a separate count call, so Count covers every row
                        // and not only this page. This lets the grid work out how many pages there
                        // are.
                        int total = ws_conf.GetDetectorsCount();
                        detectorsData.list = sensorData;
                        detectorsData.Count = total;
                        resultJson = JsonConvert.SerializeObject(detectorsData);
                        break;

                    case "detectorsMeasurements":
                        OmniaGridDataPaging<MeasurementsData> detectorsMeasurementsData = new OmniaGridDataPaging<MeasurementsData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        dataTable = ws_conf.GetDetectorsMeasurementsList(page, limit);
                        List<MeasurementsData> detectorsMeasurements = PrepareMeasurementData(dataTable);
                        total = ws_conf.GetDetectorsMeasurementsCount();
                        detectorsMeasurementsData.list = detectorsMeasurements;
                        detectorsMeasurementsData.Count = total;
                        resultJson = JsonConvert.SerializeObject(detectorsMeasurementsData);
                        break;
                    #endregion

                    #region MEASUREMENT STATIONS
                    case "measurementStations":
                        OmniaGridDataPaging<SensorData> measurementStationsData = new OmniaGridDataPaging<SensorData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        // sensorData and total were declared in the detectors case, and all switch
                        // sections share one scope. Later cases can reuse them but must assign
                        // them before use.
                        sensorData = new List<SensorData>();
                        dataTable = ws_conf.GetMeasurementStationsList(page, limit);
                        sensorData = PrepareSensorData(dataTable);
                        total = ws_conf.GetMeasurementStationsCount();
                        measurementStationsData.list = sensorData;
                        measurementStationsData.Count = total;
                        resultJson = JsonConvert.SerializeObject(measurementStationsData);
                        break;
                    #endregion

                    #region PARKINGS
                    case "parkingHouses":
                        OmniaGridDataPaging<SensorData> parkingHouses = new OmniaGridDataPaging<SensorData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        sensorData = new List<SensorData>();
                        dataTable = ws_conf.GetParkingHousesList(page, limit);
                        sensorData = PrepareSensorData(dataTable);
                        total = ws_conf.GetParkingHousesCount();
                        parkingHouses.list = sensorData;
                        parkingHouses.Count = total;
                        resultJson = JsonConvert.SerializeObject(parkingHouses);
                        break;

                    case "parkingHousesMeasurements":
                        OmniaGridDataPaging<MeasurementsData> parkingHousesMeasurementsData = new OmniaGridDataPaging<MeasurementsData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        dataTable = ws_conf.GetParkingHouseMeasurementsList(page, limit);
                        List<MeasurementsData> parkingHousesMeasurements = PrepareMeasurementData(dataTable);
                        total = ws_conf.GetParkingHouseMeasurementsCount();
                        parkingHousesMeasurementsData.list = parkingHousesMeasurements;
                        parkingHousesMeasurementsData.Count = total;
                        resultJson = JsonConvert.SerializeObject(parkingHousesMeasurementsData);
                        break;
                    #endregion

                    #region ENVIRONMENT
                    case "environmentSensor":
                        OmniaGridDataPaging<SensorData> enviormentSensorData = new OmniaGridDataPaging<SensorData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        sensorData = new List<SensorData>();
                        dataTable = ws_conf.GetEnvironmentSensorList(page, limit);
                        sensorData = PrepareSensorData(dataTable);
                        total = ws_conf.GetEnvironmentSensorCount();
                        enviormentSensorData.list = sensorData;
                        enviormentSensorData.Count = total;
                        resultJson = JsonConvert.SerializeObject(enviormentSensorData);
                        break;

                    case "environmentMeasurements":
                        OmniaGridDataPaging<MeasurementsData> enviormentMeasurementsData = new OmniaGridDataPaging<MeasurementsData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        List<MeasurementsData> enviromentMeasurements = new List<MeasurementsData>();
                        // The page is read into its own DataTable variable but goes through the
                        // same PrepareMeasurementData mapping as the other measurement cases.
                        DataTable result = ws_conf.GetSensorMeasurementsList(page, limit);
                        enviromentMeasurements = PrepareMeasurementData(result);
                        total = ws_conf.GetEnvironmentMeasurementsCount();
                        enviormentMeasurementsData.list = enviromentMeasurements;
                        enviormentMeasurementsData.Count = total;
                        resultJson = JsonConvert.SerializeObject(enviormentMeasurementsData);
                        break;
                    #endregion

                    #region NETWORK PATH
                    case "networkPath":
                        OmniaGridDataPaging<NetworkPathData> pathData = new OmniaGridDataPaging<NetworkPathData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        // The raw grid JSON arrives in the "filters" and "soters" form or query
                        // values. Either may be absent, in which case the matching expression is
                        // an empty string.
                        string filters = context.Request["filters"];
                        string soters = context.Request["soters"];
                        // These can throw ArgumentException for an invalid property name or sort
                        // direction, which aborts the request with a 500 before any remote call is
                        // made.
                        string filter = GetFilter(filters);
                        string shoter = GetSorter(soters);                        
                        List<NetworkPathData> networkPath = new List<NetworkPathData>();
                        // A new HttpClient is created for this request and disposed at the end of
                        // the using block. The async calls are blocked on with Wait so the handler
                        // stays synchronous.
                        using (var client = new HttpClient()) {
                            string baseAddress = ConfigurationManager.AppSettings["OmniaServerBaseAddress"];
                            client.BaseAddress = new Uri(baseAddress);
                            client.DefaultRequestHeaders.Accept.Clear();
                            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                            //HTTP GET
                            var responseTask = client.GetAsync(string.Format("rest/v3/Paths/datafilterordercount?token=123&page={0}&limit={1}&filter={2}&order={3}", page, limit, Uri.EscapeDataString(filter), Uri.EscapeDataString(shoter)));
                            responseTask.Wait();
                            var response = responseTask.Result;
                            var contentResponse = response.Content.ReadAsStringAsync();
                            contentResponse.Wait();
                            // The server returns the page and the total together as a
                            // DataAndCount, and its PathList and Count are copied straight into
                            // the grid wrapper.
                            DataAndCount pathDataAndCount = JsonConvert.DeserializeObject<DataAndCount>(contentResponse.Result);

                            pathData.list = pathDataAndCount.PathList;
                            pathData.Count = pathDataAndCount.Count;

                           
                            resultJson = JsonConvert.SerializeObject(pathData);
                        }

                        break;

                    case "networkPathMeasurements":
                        OmniaGridDataPaging<MeasurementsData> networkPathMeasurementsData = new OmniaGridDataPaging<MeasurementsData>();
                        page = Convert.ToInt32(context.Request["page"]);
                        limit = Convert.ToInt32(context.Request["limit"]);
                        List<MeasurementsData> networkPathMeasurements = new List<MeasurementsData>();
                        using (var client = new HttpClient()) {
                            string baseAddress = ConfigurationManager.AppSettings["OmniaServerBaseAddress"];
                            client.BaseAddress = new Uri(baseAddress);
                            client.DefaultRequestHeaders.Accept.Clear();
                            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                            //HTTP GET
                            var responseTask = client.GetAsync("rest/v3/Paths/supportedmeasures?token=123");
                            responseTask.Wait();
                            var response = responseTask.Result;
                            var contentResponse = response.Content.ReadAsStringAsync();
                            contentResponse.Wait();
                            IEnumerable<SupportedMeasure> pathSupportedMeasuresList = JsonConvert.DeserializeObject<IEnumerable<SupportedMeasure>>(contentResponse.Result);
                            List<MeasurementsData> pathListResult = MapFromSupportedMeasuresBaseToMeasurementsData(pathSupportedMeasuresList);
                            // The count is taken before paging so the grid sees the total number
                            // of measures.
                            int total_merenja = pathListResult.Count();
                            // With page 2 and limit 25, Skip(25) and Take(25) give items 26 to 50.
                            // If page and limit are both missing they convert to 0: Skip(-0) skips
                            // nothing and Take(0) returns an empty list.
                            networkPathMeasurementsData.list = pathListResult
                                .Skip(((page-1)*limit))
                                .Take(limit)
                                .ToList();
                            networkPathMeasurementsData.Count = total_merenja;

                            resultJson = JsonConvert.SerializeObject(networkPathMeasurementsData);
                        }
                        break;
                    #endregion
                    // Saves one dynamic content record from posted form fields. On success
                    // resultJson stays empty, so the client gets an empty 200 response.
                    case "saveContent":
                        NameValueCollection forms = context.Request.Form;
                        string description = forms["ContentDescription"];
                        string textContent = Convert.ToString(forms["ContentTextArea"]);
                        string textConditionalContent = Convert.ToString(forms["ContentConditionalTextArea"]);
                        int categoryId = Convert.ToInt32(forms["libraryCategoryCategoryId"]);
                        // A missing or empty dynamicContentId becomes null, and that null is
                        // passed as is to InsertOrUpdateDynamicContent.
                        int? contentId = forms["dynamicContentId"] != null && forms["dynamicContentId"] != string.Empty
                            ? Convert.ToInt32(forms["dynamicContentId"])
                            : (int?)null;
                        // Convert.ToString of a null string returns null, and null is not equal to
                        // string.Empty. Both a missing field and an empty one therefore end up as
                        // null here.
                        string contentGUID = Convert.ToString(forms["dynamicContentGUID"]) != string.Empty
                            ? Convert.ToString(forms["dynamicContentGUID"])
                            : null;
                        string leftValue = Convert.ToString(forms["leftValue"]);
                        string rightValue = Convert.ToString(forms["rightValue"]);
                        string comparison = Convert.ToString(forms["comparison"]);

                        Guid? dynamicContentGUID = null;
                        if (contentGUID != null) {
                            // A GUID text in the wrong format makes the Guid constructor throw
                            // FormatException, which the outer catch reports as a 500.
                            dynamicContentGUID = new Guid(contentGUID);
                        }

                        Classes.DynamicContentCategoryManager dynamicContentCategoryManager = new Classes.DynamicContentCategoryManager();
                        if (!dynamicContentCategoryManager.InsertOrUpdateDynamicContent(description, categoryId, textContent, contentId, dynamicContentGUID, leftValue, comparison, rightValue, textConditionalContent)) {
                            // When the manager reports failure, this error text becomes the body
                            // and the status is set to 500 before the shared write after the
                            // switch.
                            resultJson = "{'message':'error writing data'}";
                            context.Response.StatusCode = 500;
                        }

                        break;
                    case "deleteDynamicContent":
                        WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
                        NameValueCollection form = context.Request.Form;
                        // A missing id converts to 0 and is still passed to DeleteDynamicContent.
                        // The response body is always empty for this action.
                        int contentId1 = Convert.ToInt32(form["dynamicContentId"]);
                        ws.DeleteDynamicContent(contentId1);
                        break;
                    case "buildSensorTab":
                        WS_Gartatro.WS_Gartatro ws1 = new WS_Gartatro.WS_Gartatro();
                        NameValueCollection coll = context.Request.Form;
                        int contentId2 = Convert.ToInt32(coll["dynamicContentId"]);
                        // Each device row becomes a dictionary keyed by column name, so the JSON
                        // is an array of objects whose keys follow whatever columns the service
                        // returns.
                        DataTable devices = ws1.GetDynamicContentDevices();
                        List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
                        Dictionary<string, object> row;
                        foreach (DataRow dr in devices.Rows) {
                            row = new Dictionary<string, object>();
                            foreach (DataColumn col in devices.Columns) {
                                row.Add(col.ColumnName, dr[col]);
                            }
                            rows.Add(row);
                        }
                        resultJson = JsonConvert.SerializeObject(rows);
                        break;
                    case "buildLibraryCategoriesTree":
                        Classes.DynamicContentCategoryManager manager = new Classes.DynamicContentCategoryManager();
                        // Unlike the form-based content actions, this one reads rootLabel from the
                        // query string only.
                        NameValueCollection parameters = context.Request.QueryString;
                        string rootLabel = Convert.ToString(parameters["rootLabel"]);
                        // The manager returns the tree as finished JSON text, so it is written out
                        // without further serialization.
                        resultJson = manager.BuildDynamicContentTree(rootLabel);
                        break;

                    default:
                        break;
                }

                // This is the single point where the body is written, so any case that throws
                // never reaches it.
                context.Response.Write(resultJson);
            } catch (Exception) {
                // The exception is dropped without being logged, and the client only sees the 500
                // status.
                context.Response.StatusCode = 500;
            }
        }

        /// <summary>
        /// Builds a comma-separated Dynamic LINQ ordering from the grid's sorter JSON. For
        /// [{"property":"Name","direction":"DESC"},{"property":"Code","direction":"asc"}] it
        /// returns "Convert.ToString(Name) DESC,Convert.ToString(Code) asc". A null or empty input
        /// gives an empty string.
        /// </summary>
        private string GetSorter(string sorters) {
            string retVal = string.Empty;
            if (sorters != null && sorters != string.Empty) {
                IList<sorter> sorterList = JsonConvert.DeserializeObject<IList<sorter>>(sorters);
                foreach (sorter sorter in sorterList) {
                    // The separator goes before every entry except the one returned by First,
                    // which keeps commas from leading or trailing.
                    if (sorter != sorterList.First()) {
                        retVal += ",";
                    }
                    // Each key is wrapped in Convert.ToString, so it sorts as text: "10" comes
                    // before "9".
                    retVal += "Convert.ToString(" + ToMemberName(sorter.property) + ") " + ToSortDirection(sorter.direction);
                }
                
            }

            return retVal;
        }

        /// <summary>
        /// Joins one Dynamic LINQ condition per grid filter with " and ". For example,
        /// [{"type":"string","property":"Name","operator":"like","value":"abc"}] gives
        /// (Convert.ToString(Name)).Contains("abc"), and a number filter on Id with "=" and "5"
        /// gives Convert.ToInt32(Id)=5.
        /// </summary>
        private string GetFilter(string filters) {
            string retVal = string.Empty;

            if (filters != null && filters != string.Empty) {
                IList<filter> filterList = JsonConvert.DeserializeObject<IList<filter>>(filters);

                foreach (filter filter in filterList) {
                    if (filterList.First() != filter)
                    {
                        retVal += " and ";
                    }

                    // For a string filter only the "like" and "=" operators add a comparison, and
                    // any other operator leaves just the converted member.
                    if (filter.type == "string") {
                        retVal += "(Convert.ToString(" + ToMemberName(filter.property) + "))";
                        retVal += filter.@operator == "like" ? ".Contains(" + ToStringLiteral(filter.value) + ")" : string.Empty;
                        retVal += filter.@operator == "=" ? "=" + ToStringLiteral(filter.value) : string.Empty;
                    }
                    if (filter.type == "number") {
                        retVal += "Convert.ToInt32(" + ToMemberName(filter.property) + ")";
                        // The value is parsed with the invariant culture and written back with it,
                        // so "2.5" keeps its dot on any server locale. Text that is not numeric
                        // throws FormatException.
                        retVal += filter.@operator == "=" ? "=" + Convert.ToDecimal(filter.value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) : string.Empty;
                    }
                    if (filter.type == "date") {
                        retVal += "Convert.ToDatetime(" + ToMemberName(filter.property) + ")";
                        retVal += filter.@operator == "=" ? "=" + ToStringLiteral(filter.value) : string.Empty;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Lets a name through only if every character is a letter, digit, underscore or dot, so
        /// "Sensor.Name" passes but "Name)" or "a b" throws. Because of this check, only member
        /// paths are inserted into the expression text.
        /// </summary>
        private static string ToMemberName(string property) {
            if (string.IsNullOrEmpty(property) || !property.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.')) {
                throw new ArgumentException("Invalid property name.", "property");
            }
            return property;
        }

        /// <summary>
        /// Accepts ASC or DESC in any letter case and returns it unchanged. A null or empty
        /// direction yields no keyword, and any other value throws.
        /// </summary>
        private static string ToSortDirection(string direction) {
            if (string.IsNullOrEmpty(direction)) {
                return string.Empty;
            }
            if (string.Equals(direction, "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(direction, "DESC", StringComparison.OrdinalIgnoreCase)) {
                return direction;
            }
            throw new ArgumentException("Invalid sort direction.", "direction");
        }

        /// <summary>
        /// Wraps the value in double quotes and doubles each inner quote, so say "hi" becomes "say
        /// ""hi""". A null value becomes "" (an empty literal).
        /// </summary>
        private static string ToStringLiteral(object value) {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The supported measures carry only a type, so that type fills both Name and ScriptName of
        /// each result.
        /// </summary>
        private List<MeasurementsData> MapFromSupportedMeasuresBaseToMeasurementsData(IEnumerable<SupportedMeasure> objects)
        {
            List<MeasurementsData> ret_val = new List<MeasurementsData>();
            foreach (var item in objects)
            {
                MeasurementsData md = new MeasurementsData()
                {
                    Name = item.MeasureType,
                    ScriptName = item.MeasureType
                };
                ret_val.Add(md);
            }
            return ret_val;
        }

        /// <summary>
        /// Maps path rows to NetworkPathData, putting the ID_PATH column into Code and Name into
        /// Description.
        /// </summary>
        private List<NetworkPathData> PrepareDataNet(DataTable dataNet) {
            List<NetworkPathData> networkPath = new List<NetworkPathData>();
            foreach (DataRow dr in dataNet.Rows) {
                NetworkPathData data = new NetworkPathData() {
                    Code = Convert.ToString(dr["ID_PATH"]),
                    Description = Convert.ToString(dr["Name"])
                };
                networkPath.Add(data);
            }
            return networkPath;
        }

        /// <summary>
        /// Maps each row to a SensorData: Name goes to SubSystem, ExternalId to Code, and
        /// Description to Description. A missing column throws ArgumentException, and a database
        /// null becomes an empty string through Convert.ToString.
        /// </summary>
        private List<SensorData> PrepareSensorData(DataTable dataTable) {
            List<SensorData> sensorData = new List<SensorData>();
            foreach (DataRow dr in dataTable.Rows) {
                SensorData data = new SensorData() {
                    SubSystem = Convert.ToString(dr["Name"]),
                    Code = Convert.ToString(dr["ExternalId"]),
                    Description = Convert.ToString(dr["Description"])
                };
                sensorData.Add(data);
            }
            return sensorData;
        }

        /// <summary>
        /// Maps each row to a MeasurementsData using the Name and ScriptName columns. Both must
        /// exist in the table or the row indexer throws.
        /// </summary>
        private List<MeasurementsData> PrepareMeasurementData(DataTable dataTable) {
            List<MeasurementsData> measurementsData = new List<MeasurementsData>();
            foreach (DataRow dr in dataTable.Rows) {
                // A database null in ScriptName comes back as DBNull.Value rather than null, so it
                // becomes an empty string after conversion.
                object obj = dr["ScriptName"];
                MeasurementsData data = new MeasurementsData() {
                    Name = Convert.ToString(dr["Name"]),
                    ScriptName = obj != null ?  Convert.ToString(obj) : null
                };
                measurementsData.Add(data);
            }
            return measurementsData;
        }
    }
}

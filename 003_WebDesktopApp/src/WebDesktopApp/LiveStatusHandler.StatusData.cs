/*
 * Builds paged, sorted status lists for a live status view and turns them into dynamic row
 * objects. GetData chooses a data source from Code, and from System for alarms. The source is the
 * diagnostic gateway data layer, a REST gateway API or the WS_Status2 web service. GetData then
 * sorts the DataTable, records the total count and cuts out the requested page. GetDataList turns
 * each row into a string-valued ExpandoObject and adds localized and computed alarm fields for
 * controllers. A separate helper asks a fault adapter service over HTTP to create a service
 * request for an alarm.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Data;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;
using WebDesktopApp.Classes;

namespace WebDesktopApp
{
    public partial class LiveStatusHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Wraps a typed list with a count; Count is its own property and is not derived from list.
        /// </summary>
        public class ListResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Same shape as ListResponse, but each row is an object array instead of a typed item.
        /// </summary>
        public class ListResponseData<T>
        {
            public object[][] list { get; set; }
            public int Count { get; set; }
        }

        public class NDataTab
        {
            public int ConfigID { get; set; }
            public string Code { get; set; }
            public string System { get; set; }
            public string Description { get; set; }
            public string IconClass { get; set; }
            public string Endpoint { get; set; }
            public string Fields { get; set; }
            public int RecordNumber { get; set; }
            public string ContextCode { get; set; }
            public int ProgressID { get; set; }
            public bool Enabled { get; set; }
            public string RowClassFunction { get; set; }
            public byte[] Icon { get; set; }
            public bool SRColumnsVisible { get; set; }
        }

        /// <summary>
        /// DataRow cells hold DBNull.Value for missing values, so that case maps to an empty string
        /// and everything else goes through ToString.
        /// </summary>
        private string GetValueFromDataRow(Object value)
        {
            if (value == DBNull.Value)
            {
                return "";

            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Each row becomes an ExpandoObject keyed by column name, and every value is stored as a
        /// string produced by GetValueFromDataRow.
        /// </summary>
        private List<ExpandoObject> GetDataList(string Code, string System, string culture, ref DataTable dtData)
        {
            List<ExpandoObject> list = new List<ExpandoObject>();
            foreach (DataRow dr in dtData.Rows)
            {
                // ExpandoObject implements IDictionary<string, object>, so columns whose names are
                // only known at runtime can be added by indexer before it is cast back when added
                // to the list.
                IDictionary<string, object> item = new ExpandoObject();
                foreach (DataColumn dc in dtData.Columns)
                {
                    item[dc.ColumnName] = GetValueFromDataRow(dr[dc]);
                }
                // Controllers only: the three descriptive columns are localized when present, and
                // two computed columns are added that are not in the source table.
                if (Code == "Controllers")
                {
                    foreach (string col in new[] { "ControllerStatusDescription", "OperativeMode", "Source" })
                    {
                        if (dtData.Columns.Contains(col))
                            item[col] = Util.LocalizeString(item[col].ToString(), culture, 1);
                    }
                    // ToInt yields 0 for a missing column, so a table without these counters
                    // produces an empty alarm status and the NotBlocked label.
                    item["ControllerAlarmStatus"] = GetControllerAlarmStatus(ToInt(dr, "ActiveAlarms"), ToInt(dr, "ActiveAckAlarms"), ToInt(dr, "ActiveManualAlarms"), ToInt(dr, "ActiveWorkOnSite"));
                    item["ControllerBlockedAlarms"] = GetControllerBlockedAlarms(ToInt(dr, "BlockedAlarms"));
                }
                list.Add((ExpandoObject)item);
            }
            return list;
        }

        /// <summary>
        /// Returns 0 when the column is absent or the cell is DBNull; otherwise Convert.ToInt32 is
        /// used, which throws for non-numeric content.
        /// </summary>
        private static int ToInt(DataRow dr, string column)
        {
            return (dr.Table.Columns.Contains(column) && dr[column] != DBNull.Value) ? Convert.ToInt32(dr[column]) : 0;
        }

        private DataTable GetData(string Code, string System, string sWhere, string sOrder, int start, int pagesize, ref int RecordCount)
        {
            
            DataTable statusData = new DataTable();
            WS_Status2 ws = new WS_Status2();
            // Stays -1 unless a paginated call reports a total; the record count below falls back
            // to the row count in that case.
            int totalRecords = -1;
            var service = new WS_Configuration.WS_Configuration();
            // When no gateway address is configured, gatewayurlapimethods stays empty, and that is
            // also what makes GetDBColumnName rewrite column names for cameras and VMS.
            string strUrl = service.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();
            string gatewayurlapimethods = (strUrl == "") ? "" : $"{strUrl}Diagnostic/GetDataTable/";
            DiagnosticGatewayCalls dataLayer = new DiagnosticGatewayCalls(strUrl);
            // From here on sWhere is never null, and the literal text "undefined" sent in a filter
            // becomes "0".
            sWhere = sWhere != null ? sWhere.Replace("undefined", "0") : "";
            switch (Code)
            {
                case ("Alarms"):
                    //Set the default order by clause when empty
                    sOrder = SetAlarmOrderBy("AlarmTime DESC", sOrder); 
                    switch (System)
                    {
                        case ("CET"):
                            // start and totalRecords are passed by ref, so the Skip below uses
                            // whatever start the call leaves behind, and the reported total feeds
                            // RecordCount.
                            statusData = dataLayer.GetDataTablePaginated("SOGetAlarms", "SO", start, pagesize, sWhere, sOrder, "", ref totalRecords, ref start);
                            break;
                        case ("CCTV"):
                            statusData = dataLayer.GetDataTablePaginated("SOGetCameraAlarms", "SO", start, pagesize, sWhere, sOrder, "", ref totalRecords, ref start);
                            break;
                        case ("VMS"):
                            statusData = dataLayer.GetDataTablePaginated("SOGetVmsAlarms", "SO", start, pagesize, sWhere, sOrder, "", ref totalRecords, ref start);
                            break;
                        case ("ENV"):
                            statusData = dataLayer.GetDataTablePaginated("SOGetEnvironmentSensorAlarms", "SO", start, pagesize, sWhere, sOrder, "", ref totalRecords, ref start);
                            break;
                        case ("AVL"):
                            statusData = ws.SOGetVehicleAlarms(sWhere);
                            break;
                        case ("SERV"):
                            statusData = ws.SOGetServiceAlarms();
                            break;
                        case ("PARK"):
                            statusData = ws.SOGetParkingAlarms(sWhere != null ? sWhere.Replace("undefined", "0") : "");
                            break;
                        case ("TUN"):
                          
                            // Tunnel alarms go through the REST API at the GetDataTable path built
                            // above, with no paging arguments.
                            DiagnosticGatewayApi api = new DiagnosticGatewayApi(gatewayurlapimethods);
                            statusData = api.GetDataFromRestService("SOGetTunnelAlarms", sWhere, "");
                            break;
                    }
                    break;
                case ("Controllers"):
                    statusData = dataLayer.GetDevices("DG_GetControllers", "SO", sWhere, "-1");
                    break;
                case ("DetectionUnits"):
                    statusData = dataLayer.GetDevices("DG_GetDetectionUnits","SO", sWhere, "-1");
                    break;
                case ("RoadsideUnits"):
                    statusData = dataLayer.GetDevices("DG_GetRoadsideUnits", "SO", sWhere, "-1");
                    break;
                case ("Detectors"):
                    // Without a requested order, detectors are sorted newest status first, then by
                    // external code.
                    sOrder = sOrder != null && sOrder != "" ? sOrder : "StatusTime DESC, ExternalCode";
                    statusData = dataLayer.GetDataTablePaginated("SOGetDetectors", "SO", start, pagesize, sWhere, sOrder, "", ref totalRecords, ref start);
                    break;
                case ("Cameras"):
                    // A non-empty filter is prefixed with " AND " so it can be appended to a
                    // condition; for example "Status=1" becomes " AND Status=1".
                    sWhere = ((sWhere == String.Empty) ? "" : " AND " + sWhere.Replace("undefined", "0"));
                    sWhere = GetDBColumnName(sWhere, "camera", gatewayurlapimethods);                    
                    // The order text gets the same column-name translation as the filter, but
                    // sOrder itself is left unchanged for the DataView sort below.
                    string fiterDBOrder = GetDBColumnName(sOrder, "camera", gatewayurlapimethods);
                    statusData = dataLayer.GetDataTablePaginated("DG_GetCameras", "SO", start, pagesize, sWhere, fiterDBOrder, "", ref totalRecords, ref start);
                    break;
                case ("Services"):

                    statusData = ws.SOGetServices();
                    break;
                case ("Vms"):
                    sWhere = ((sWhere == String.Empty) ? "" : " AND " + sWhere.Replace("undefined", "0"));
                    sWhere = GetDBColumnName(sWhere, "vms", gatewayurlapimethods);
                    string fiterDBOrderVms = GetDBColumnName(sOrder, "vms", gatewayurlapimethods);
                    statusData = dataLayer.GetDataTablePaginated("DG_GetVms", "SO", start, pagesize, sWhere, fiterDBOrderVms, "", ref totalRecords, ref start);
                    break;
                case ("Quality"):
                    statusData = dataLayer.GetDevices("DG_GetEnvironmentSensors", "SO", sWhere, "-1");
                    break;
                case ("Tunnels"):
                    statusData = dataLayer.GetDevices("DG_GetTunnels", "SO", sWhere, "-1");
                    break;
                case ("Vbid"):
                    statusData = dataLayer.GetDataTablePaginated("SOGetVbidUnits", "SO", start, pagesize, sWhere, sOrder, "", ref totalRecords, ref start);
                    break;
                case ("ParkingHouse"):
                    statusData = ws.SOGetParkingHouses(sWhere != null ? sWhere.Replace("undefined", "0") : "");
                    break;
                case ("Vehicle"):
                    statusData = ws.SOGetVehicles(sWhere != null ? sWhere.Replace("undefined", "0") : "");
                    break;
            }

            if (statusData != null)
            {
                //Sort data
                try
                {
                    // An invalid sort expression makes DataView throw; the empty catch keeps the
                    // rows in the order the source returned them.
                    statusData.DefaultView.Sort = sOrder;
                }
                catch { }
                // ToTable copies the rows in view order into a new table, so the Skip and Take
                // below work on the sorted rows.
                statusData = statusData.DefaultView.ToTable();

                //Set record count
                RecordCount = (totalRecords > 0) ? totalRecords : statusData.Rows.Count;

                //Create subset from datatable

                if (statusData.Rows.Count > 0)
                {
                    
                    // Page cut by position: start 20 with pagesize 10 keeps rows 21 to 30; a start
                    // past the end yields nothing.
                    var results = statusData.AsEnumerable().Skip(start).Take(pagesize);

                    if (results.Any())
                    {
                        // CopyToDataTable throws on an empty sequence, hence the Any check before
                        // it.
                        statusData = results.CopyToDataTable();
                    }
                    else
                    {
                        // An empty page still returns the original columns, because only the rows
                        // are removed.
                        while (statusData.Rows.Count > 0)
                        {
                            statusData.Rows.RemoveAt(0);
                        }
                    }
                }




            }


            return statusData;
        }

        /// <summary>
        /// Returns the default when orderby is null or empty, and the caller's value otherwise.
        /// </summary>
        private static string SetAlarmOrderBy(string orderByDeault, string orderby)
        {
            if (orderby == null || orderby == "")
            {
                orderby = orderByDeault;
            }

            return orderby;
        }

        /// <summary>
        /// Plain substring replacement over the whole filter or order text; it runs only when no
        /// gateway address is set and the text is not null. For example, "CameraType DESC" becomes
        /// "CT.Name DESC". Any column name that contains one of these names is also rewritten, and
        /// an unknown source leaves the text unchanged.
        /// </summary>
        private static string GetDBColumnName(string filerColumnName, string source, string urlDiagnosticGatewayApiAddress)
        {
            if (!string.IsNullOrEmpty(urlDiagnosticGatewayApiAddress) || filerColumnName == null)
            {
                return filerColumnName;
            }
            else
            {

                switch (source)
                {
                    case "camera":
                        filerColumnName = filerColumnName.Replace("CameraExternalCode", "C.ExternalCode");
                        filerColumnName = filerColumnName.Replace("CameraType", "CT.Name");
                        filerColumnName = filerColumnName.Replace("CameraDescription", "C.Description");
                        filerColumnName = filerColumnName.Replace("CameraStatusDescription", "C.CL.Description");
                        filerColumnName = filerColumnName.Replace("StatusTime", "CS.StatusTime");
                        break;
                    case "vms":
                        filerColumnName = filerColumnName.Replace("VmsExternalCode", "V.ExternalCode");
                        filerColumnName = filerColumnName.Replace("VmsTypeName", "Sty.description");
                        filerColumnName = filerColumnName.Replace("VmsDescription", "P.description");
                        filerColumnName = filerColumnName.Replace("VmsStatusDescription", "D.status");
                        filerColumnName = filerColumnName.Replace("VmsStatusID", "D.status");
                        filerColumnName = filerColumnName.Replace("StatusTime", "S.lastUpdate");
                        break;
                    default:
                        break;
                }

                return filerColumnName;

            }
        }

        /// <summary>
        /// Joins localized labels with the separator in a fixed order: work on site, all
        /// acknowledged, manual alarm, automatic alarm. For example, aa=3, aaa=3, ama=1 and aws=0
        /// gives the AllAcknowledged, ActiveManualAlarm and ActiveAutomaticAlarm texts in that
        /// order. When no condition holds, the result is an empty string.
        /// </summary>
        private static string GetControllerAlarmStatus(int aa, int aaa, int ama, int aws)
        {
            string separator = "*-*-*";
            string DescrizioneStato = "";

            if (aws > 0)
            {
                DescrizioneStato = DescrizioneStato + System.Web.HttpContext.GetGlobalResourceObject("MenuResources", "WorkOnSite").ToString() + separator;
            }
            // All acknowledged only when at least one alarm is acknowledged and the acknowledged
            // count equals the active count.
            if (aaa > 0 && aaa == aa)
            {
                DescrizioneStato = DescrizioneStato + System.Web.HttpContext.GetGlobalResourceObject("SystemOverview", "AllAcknowledged").ToString() + separator;
            }
            if (ama > 0)
            {
                DescrizioneStato = DescrizioneStato + System.Web.HttpContext.GetGlobalResourceObject("SystemOverview", "ActiveManualAlarm").ToString() + separator;
            }
            // The automatic label is added whenever the active count exceeds the manual count.
            if (aa > ama)
            {
                DescrizioneStato = DescrizioneStato + System.Web.HttpContext.GetGlobalResourceObject("SystemOverview", "ActiveAutomaticAlarm").ToString() + separator;
            }
            if (DescrizioneStato != "")
            {
                // Every label is followed by the separator, so cutting from its last occurrence
                // drops only the trailing one.
                DescrizioneStato = DescrizioneStato.Remove(
                    DescrizioneStato.LastIndexOf(separator));
            }
            return DescrizioneStato;

        }

        /// <summary>
        /// Any positive blocked count gives the Blocked label; zero or negative gives NotBlocked.
        /// </summary>
        private static string GetControllerBlockedAlarms(int ba)
        {
            string block = "";
            if (ba > 0)
            {
                block = System.Web.HttpContext.GetGlobalResourceObject("SystemOverview", "Blocked").ToString();
            }
            else
            {
                block = System.Web.HttpContext.GetGlobalResourceObject("SystemOverview", "NotBlocked").ToString();

            }
            return block;
        }

        private string CreateServiceRequestFromaAlarm(string alarmInstanceId, string objectGUID)
        {
            string risposta = "";
            var service = new WS_Configuration.WS_Configuration();
            string strUrl = service.GetParameterValueFromSystemParameters("ServiceRequestFaultAdapterApiAddress", "").ToString();
            // Ensures exactly one slash before createSR when the configured address lacks a
            // trailing one.
            strUrl += (strUrl.EndsWith("/")) ? "" : "/";
            try
            {
                using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
                {

                    string url = strUrl + "createSR?alarmInstanceId=" + alarmInstanceId.ToString().Trim() +
                        "&guid=" + objectGUID;
                    // The full request URL is the base address, so GetAsync("") requests exactly
                    // that URL.
                    client.BaseAddress = new Uri(url);
                    client.DefaultRequestHeaders.Accept.Clear();
                    var response = client.GetAsync("");
                    // Blocks the calling thread on the async call, and does the same for reading
                    // the body.
                    response.Wait();

                    // The status code is not checked, so the body of a non-success response is
                    // returned as well.
                    var read = response.Result.Content.ReadAsStringAsync();
                    read.Wait();
                    risposta = read.Result; ;

                }

            }
            catch
            {

            }

            // Any exception inside the try, from the request or from reading the body, leaves the
            // result as an empty string.
            return risposta;

        }
    }
}

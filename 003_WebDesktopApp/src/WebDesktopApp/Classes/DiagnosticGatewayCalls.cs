/*
 * Builds gateway function paths for device stored procedures and fetches their results as
 * DataTables. Each public method first lets GetDefaultFilter fill in a default sort for the SO
 * caller. It then assembles a path with a query string from its arguments and passes it to
 * CallRest, which hands it to a new DiagnosticGatewayApi. The paginated call sends its filter to
 * the server, while GetDevices applies its filter locally to the returned table.
 */
using System;
using System.Data;
using System.Linq;

namespace WebDesktopApp.Classes
{
    public class DiagnosticGatewayCalls
    {
        public string urlDiagnosticGatewayApi { get; set; }

        public DiagnosticGatewayCalls()
        {
            // Reads the gateway base address from the DiagnosticGatewayApiAddress system
            // parameter, defaulting to empty.
            var ws_Configuration = new WS_Configuration.WS_Configuration();
            urlDiagnosticGatewayApi = ws_Configuration.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();

        }
        public DiagnosticGatewayCalls(string _urlDiagnosticGatewayApi)
        {
            urlDiagnosticGatewayApi = _urlDiagnosticGatewayApi;
        }
        public DataTable GetDevicesPaginated(string storedProcedureName, string caller, int StartRow, int RowsInPage, string Filter,string sortField = "", string direction = "")
        {
            GetDefaultFilter(storedProcedureName, caller, ref sortField, ref direction);
            // Only the filter is URL-encoded; sortField is always sent, even when empty, and
            // direction only when it is set.
            string gridFunction = "StoredProcedureDevices/GetDataTablePaginated/" + storedProcedureName +
             "?caller=" + caller +
             "&startRow=" + StartRow.ToString().Trim() + "&rowsInPage=" + RowsInPage.ToString().Trim() +
             (string.IsNullOrEmpty(Filter) ? "" : "&filter=" + System.Web.HttpUtility.UrlEncode(Filter)) +
             "&sortField=" + sortField +
             (string.IsNullOrEmpty(direction) ? "" : "&direction=" + direction)  ;
            return (CallRest(urlDiagnosticGatewayApi, gridFunction));
        }
        public DataTable GetDataTablePaginated(string storedProcedureName, string caller, int StartRow, int RowsInPage, string Filter, string sortField, string direction, ref int recordCountQueriesPag, ref int start)
        {
            DataTable dataSource = GetDevicesPaginated(storedProcedureName, caller, StartRow, RowsInPage, Filter, sortField, direction);
            if ((dataSource != null && dataSource.Rows.Count > 0))
            {
                // The total count comes from the TotRows column of the first row. If the value
                // doesn't parse, the count becomes 0, and when there are no rows it keeps its
                // incoming value.
                int.TryParse(dataSource.Rows[0]["TotRows"]?.ToString(), out recordCountQueriesPag);
            }
            start = 0;
            return dataSource;
        }
        public DataTable GetDevices(string storedProcedureName, string caller, string filter, string deviceId = "-1", DateTime? dateFrom = null, DateTime? dateTo = null, string sortField = "", string direction = "")
        {
            // A null or empty deviceId becomes "-1", the same as the default.
            deviceId = (string.IsNullOrEmpty(deviceId)) ? "-1" : deviceId;
            GetDefaultFilter(storedProcedureName, caller, ref sortField, ref direction);
            string gridFunction = "StoredProcedureDevices/GetDataTable/" + storedProcedureName +
           "?caller=" + caller +
            "&deviceId=" + deviceId +
           ((dateFrom == null) ? "" : "&from=" + dateFrom.Value.ToString("yyyy-MM-dd HH:mm:ss") )+
           ((dateTo == null) ? "" : "&to=" + dateTo.Value.ToString("yyyy-MM-dd HH:mm:ss")) +
           "&sortField=" + sortField +
           (string.IsNullOrEmpty(direction) ? "" : "&direction=" + direction);
            // The filter is not put in the query string; it is applied to the returned rows as a
            // DataView RowFilter.
            return (CallRest(urlDiagnosticGatewayApi, gridFunction, filter));
        }

        private void GetDefaultFilter(string storedProcedureName, string caller, ref string sortField, ref string direction)
        {
            // For caller SO with no sort field, sorting defaults to StatusTime descending, or to
            // Time descending for DG_GetDetectionUnits. The direction is forced to DESC even when
            // one was passed, and other callers keep their arguments unchanged.
            if (caller == "SO" && string.IsNullOrEmpty(sortField))
            {
                if (storedProcedureName != "DG_GetDetectionUnits")
                {
                    sortField = "StatusTime";
                }
                else
                    sortField = "Time";
                direction = "DESC";
            }
        }
        private DataTable CallRest(string urlApi, string gridFunction, string filter = "")
        {
            var diagnosticGatewayApi = new DiagnosticGatewayApi(urlApi);
            // An empty sort expression keeps the row order the gateway returned.
            return diagnosticGatewayApi.GetDataFromRestService(gridFunction, filter, "");
        }
   }
}

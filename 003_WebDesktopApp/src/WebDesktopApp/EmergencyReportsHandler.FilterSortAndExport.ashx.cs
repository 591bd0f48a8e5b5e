
/*
 * Filters and sorts lists of CData report rows using client-supplied filter and sort descriptors,
 * and exports emergency report data fetched from a status web service to Excel. FilterData applies
 * each filter in turn, so several filters combine as a logical AND, while SortData honours only
 * the first sort descriptor. ExportData works on a DataTable instead: it reads area, controller
 * and date range from the request, reshapes the table, applies filter and sort expressions through
 * a DataView, and hands the result to DataExport, recording the outcome in session state.
 * Exceptions in the export are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public partial class EmergencyReportsHandler : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// Each recognised operator and property pair narrows the list with a materialised Where,
        /// so later filters only see rows kept by earlier ones. An unknown operator or property
        /// leaves the list as it is, and a null Operator throws before any comparison.
        /// </summary>
        List<CData> FilterData(List<CData> alldata, CFilter[] filters)
        {
            foreach (CFilter filter in filters)
                if (filter.Operator.Equals("like"))
                {
                    switch (filter.property)
                    {
                        case "Code":
                            // The substring match is case-sensitive and uses the current culture.
                            // Null or empty fields never match, so a like filter drops rows with
                            // no value in that column; for example, value "AB" keeps "XABY" but
                            // not "xaby".
                            alldata = alldata.Where(row => !string.IsNullOrEmpty(row.Code) ? row.Code.IndexOf(filter.value.ToString()) != -1 : false).ToList();
                            break;
                        case "Description":
                            alldata = alldata.Where(row => !string.IsNullOrEmpty(row.Description) ? row.Description.IndexOf(filter.value.ToString()) != -1 : false).ToList();
                            break;
                        case "Details":
                            alldata = alldata.Where(row => !string.IsNullOrEmpty(row.Details) ? row.Details.IndexOf(filter.value.ToString()) != -1 : false).ToList();
                            break;
                        case "RequestedBy":
                            alldata = alldata.Where(row => !string.IsNullOrEmpty(row.RequestedBy) ? row.RequestedBy.IndexOf(filter.value.ToString()) != -1 : false).ToList();
                            break;
                        case "Segment":
                            alldata = alldata.Where(row => !string.IsNullOrEmpty(row.Segment) ? row.Segment.IndexOf(filter.value.ToString()) != -1 : false).ToList();
                            break;
                    }
                }
                else if (filter.Operator.Equals("lt"))
                {
                    switch (filter.property)
                    {
                        case "ActuationEnd":
                            // Only the calendar day counts, because the time part of both sides is
                            // dropped, so a row on the same day as the value is never less-than.
                            // The value is parsed with the invariant culture inside the lambda,
                            // once per row, and an unparsable value throws FormatException when
                            // ToList runs. Rows without a date are excluded.
                            alldata = alldata.Where(row => row.ActuationEnd != null ? row.ActuationEnd.Value.Date < DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "ActuationStart":
                            alldata = alldata.Where(row => row.ActuationStart != null ? row.ActuationStart.Value.Date < DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "RequestEnd":
                            alldata = alldata.Where(row => row.RequestEnd != null ? row.RequestEnd.Value.Date < DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "RequestStart":
                            alldata = alldata.Where(row => row.RequestStart != null ? row.RequestStart.Value.Date < DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                    }
                }
                else if (filter.Operator.Equals("gt"))
                {
                    switch (filter.property)
                    {
                        case "ActuationEnd":
                            // Strictly after the given day, so a row on that same day is excluded;
                            // lt and gt together therefore never include the boundary day itself.
                            alldata = alldata.Where(row => row.ActuationEnd != null ? row.ActuationEnd.Value.Date > DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "ActuationStart":
                            alldata = alldata.Where(row => row.ActuationStart != null ? row.ActuationStart.Value.Date > DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "RequestEnd":
                            alldata = alldata.Where(row => row.RequestEnd != null ? row.RequestEnd.Value.Date > DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "RequestStart":
                            alldata = alldata.Where(row => row.RequestStart != null ? row.RequestStart.Value.Date > DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                    }
                }
                else if (filter.Operator.Equals("eq"))
                {
                    switch (filter.property)
                    {
                        case "ActuationEnd":
                            // Matches a row at any time on the given calendar day.
                            alldata = alldata.Where(row => row.ActuationEnd != null ? row.ActuationEnd.Value.Date == DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "ActuationStart":
                            alldata = alldata.Where(row => row.ActuationStart != null ? row.ActuationStart.Value.Date == DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "RequestEnd":
                            alldata = alldata.Where(row => row.RequestEnd != null ? row.RequestEnd.Value.Date == DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                        case "RequestStart":
                            alldata = alldata.Where(row => row.RequestStart != null ? row.RequestStart.Value.Date == DateTime.Parse(filter.value.ToString(), CultureInfo.InvariantCulture).Date : false).ToList();
                            break;
                    }
                }
                else if (filter.Operator.Equals("in"))
                {
                    // The value is either a single integer or a bracketed list. Text outside the
                    // first [ and ] is ignored, and line breaks inside are removed before
                    // splitting on commas, so "[3,\r\n7]" gives the range "3,7" and the list {3,
                    // 7}. int.Parse tolerates surrounding spaces but throws on an empty entry,
                    // such as one from "[]" or a trailing comma.
                    List<int> inClause = new List<int>();
                    string val = filter.value.ToString();
                    if (val.IndexOf("[") != -1)
                    {
                        // A [ without a later ] gives a negative length, and Substring throws.
                        string range = val.Substring(val.IndexOf("[") + 1, (val.IndexOf("]") - val.IndexOf("[")) - 1).Replace("\r", string.Empty).Replace("\n", string.Empty);
                        inClause = range.Split(',').Select(int.Parse).ToList();
                    }
                    else
                        inClause.Add(Int32.Parse(val));
                    // IDs must equal one of the parsed values exactly. The list is still parsed
                    // for a property not handled here, which then filters nothing.
                    switch (filter.property)
                    {
                        case "RequestTypeID":
                            alldata = alldata.Where(row => inClause.Contains(row.RequestTypeID)).ToList();
                            break;
                        case "AuthorizedID":
                            alldata = alldata.Where(row => inClause.Contains(row.AuthorizedID)).ToList();
                            break;
                        case "EndReasonID":
                            alldata = alldata.Where(row => inClause.Contains(row.EndReasonID)).ToList();
                            break;
                    }

                }
            // Returns the same list instance when no filter took effect, otherwise a new list.
            return alldata;
        }
        /// <summary>
        /// Only sortArray[0] is used and any further descriptors are ignored; an empty array throws
        /// IndexOutOfRangeException. Any direction other than exactly "ASC" sorts descending, and
        /// an unknown property returns the list unsorted.
        /// </summary>
        List<CData> SortData(List<CData> alldata, CSort[] sortArray)
        {
            CSort firstSort = sortArray[0];
            // String and nullable date keys use the default comparer, which puts nulls first when
            // ascending and last when descending.
            switch (firstSort.property)
            {
                case "Segment":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.Segment).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.Segment).ToList();
                    break;
                case "Code":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.Code).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.Code).ToList();
                    break;
                case "Description":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.Description).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.Description).ToList();
                    break;
                case "RequestedBy":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.RequestedBy).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.RequestedBy).ToList();
                    break;
                case "Details":
                    if (firstSort.direction == "ASC") 
                        alldata = alldata.OrderBy(row => row.Details).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.Details).ToList();
                    break;
                case "RequestStart":
                    if (firstSort.direction == "ASC") 
                        alldata = alldata.OrderBy(row => row.RequestStart).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.RequestStart).ToList();
                    break;
                case "RequestEnd":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.RequestEnd).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.RequestEnd).ToList();
                    break;
                case "ActuationStart":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.ActuationStart).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.ActuationStart).ToList();
                    break;
                case "ActuationEnd":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.ActuationEnd).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.ActuationEnd).ToList();
                    break;
                // OrderBy and OrderByDescending are stable, so rows with equal keys keep their
                // incoming order.
                case "RequestTypeID":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.RequestTypeID).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.RequestTypeID).ToList();
                    break;
                case "AuthorizedID":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.AuthorizedID).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.AuthorizedID).ToList();
                    break;
                case "EndReasonID":
                    if (firstSort.direction == "ASC")
                        alldata = alldata.OrderBy(row => row.EndReasonID).ToList();
                    else
                        alldata = alldata.OrderByDescending(row => row.EndReasonID).ToList();
                    break;
            }
            return alldata;
        }

        /// <summary>
        /// Expects a session holding currentUser and integer areaid and ctrlid request values. A
        /// missing user or a non-numeric ID throws, which ends in the outer catch with nothing
        /// exported and SendMailOK left unchanged.
        /// </summary>
        private void ExportData(HttpContext context)
        {
            try
            {
                WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];
                WS_Status.WS_Status2 _wsStatus = new WS_Status.WS_Status2();
                int areaid = int.Parse(context.Request["areaid"]);
                int controllerID = int.Parse(context.Request["ctrlid"]);
                string df = context.Request["fromDate"];
                string dt = context.Request["toDate"];
                // These defaults give a window from two days before now up to now, used when the
                // request dates are absent or unparsable. The request's fromDate value fills
                // todate and toDate fills fromDate, and todate is passed to GetEmergencyReports
                // before fromDate.
                DateTime fromDate = DateTime.Now;
                DateTime todate = fromDate.AddDays(-2);
                // The parses run in order, so if fromDate parses but toDate does not, todate keeps
                // the parsed value while fromDate stays at now. DateTime.Parse(null) throws
                // ArgumentNullException, which the empty catch also absorbs.
                try
                {
                    todate = DateTime.Parse(df, CultureInfo.InvariantCulture);
                    fromDate = DateTime.Parse(dt, CultureInfo.InvariantCulture);
                }
                catch
                {

                }

                DataTable dtEstado = _wsStatus.GetEmergencyReports(
                    currentUser._iUserID,
                    todate,
                    fromDate,
                    areaid,
                    controllerID);

                // The reshaping, filtering and sorting run only for a non-empty table; a null or
                // empty table goes to DataExport unchanged.
                if (dtEstado != null)
                {
                    if (dtEstado.Rows.Count > 0)
                    {
                        dtEstado = ManageFields(dtEstado);
                        string sortField = GetSortConditions(context.Request["sort"]);
                        string filterConditions = GetFilterConditions(context.Request["filter"]);
                        DataView v = new DataView(dtEstado);
                        // RowFilter and Sort take DataColumn expression syntax, so the strings
                        // from GetFilterConditions and GetSortConditions must be in that form. A
                        // bad expression throws here and is logged by the outer catch.
                        if (filterConditions != null)
                            v.RowFilter = filterConditions;
                        if (sortField != null)
                            v.Sort = sortField;
                        else
                            v.Sort = "RequestStart DESC";
                        // ToTable copies only the visible rows in view order, so the exported
                        // table keeps both filter and sort; translation runs afterwards on that
                        // copy.
                        dtEstado = v.ToTable();
                        dtEstado = TranslateListFields(dtEstado);
                    }
                }
                // The fields and headers request parameters are passed to DataExport as given.
                DataExport d = new DataExport(dtEstado, HttpContext.Current.Response, HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "EmergencyOverview");
                bool dataExported = d.SaveToExcel(false);
                // Stores "1" or "0" for later requests in the same session; it is written only if
                // SaveToExcel returns normally.
                context.Session["SendMailOK"] = dataExported ? "1" : "0";
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message, and the client gets
                // no error from this method.
                Logger.Error(ex.StackTrace);
            }
        }
    }
}

/*
 * Serves a data grid and its Excel export over HTTP. When isexport is false, the "action"
 * parameter picks one of three tasks. "structure" runs the request's SQL through the WS_Access
 * service, then filters, sorts and pages the rows in memory with DataTable.Select and returns them
 * as JSON NRow/NColumn objects. "loadconfiguration" and "saveconfiguration" read and store the
 * current user's column, filter and sort layout through WS_Configuration. When isexport is true,
 * the request body holds a relative handler URL: the data is fetched from that URL over HTTP,
 * passed to DataExport to build an Excel file, and the file may be registered with the download
 * manager. Helper methods reach the current request through the _context field, which
 * ProcessRequest sets first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Net.Http;
using System.IO;
using DataTable = System.Data.DataTable;

namespace WebDesktopApp
{
    /// <summary>
    /// Descrizione di riepilogo per OmniaGridHandler
    /// </summary>
    public class OmniaGridHandler : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// Set at the start of ProcessRequest and read by GetDataFromHandler and
        /// AddExportExcelToDownloadManager. This works because IsReusable is false, so each request
        /// gets its own instance and its own _context.
        /// </summary>
        private HttpContext _context;

        /// <summary>
        /// Returning false makes ASP.NET build a new handler per request, which keeps the
        /// per-request _context field from being shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            this._context = context;
            // Convert.ToBoolean accepts only "true" or "false" in any letter case. Text such as
            // "1" throws FormatException, and nothing here catches it.
            bool isExport = this._context.Request["isexport"] != null ? Convert.ToBoolean(this._context.Request["isexport"]) : false;
            bool isExportDownload = this._context.Request["isexportdownload"] != null ? Convert.ToBoolean(this._context.Request["isexportdownload"]) : false;

            // Default body. Any path that never sets result (an unknown action, a missing sql or
            // db, empty strings) still writes a JSON empty array.
            string result = "[]";
            // These -1 values are only placeholders. On the structure path, int.TryParse
            // overwrites both and yields 0 for missing or non-numeric text. With limit 0, Take(0)
            // returns no rows while Count still reports the full total.
            int start = -1;
            int limit = -1;


            //Spreadsheet Management------------------------------------------------------------------------------
            if (!isExport)
            {
                //Task from Page
                if (this._context.Request["action"] != null)
                {
                    //Create structure
                    if (this._context.Request["action"].Equals("structure"))
                    {
                        // The grid's query runs only for a logged-in user, as the other handlers' base class checks.
                        if (context.Session["currentUser"] == null)
                            Util.ReturnUnauthorized(context);

                        // Both sql and db must be present. If either is missing, nothing is
                        // queried and the response stays "[]".
                        if (this._context.Request["sql"] != null && this._context.Request["db"] != null)
                        {
                            // The SQL text and the configuration name go unchanged to
                            // GetOmniaGridDataset, which picks the database from configDB.
                            string strSQL = this._context.Request["sql"];
                            string configDB = this._context.Request["db"];
                            // Lettura parametri di paginazione.
                            int.TryParse(context.Request["start"], out start);
                            // start is the zero-based index of the first row to return and limit
                            // is the page size. Both are applied after filtering and sorting, on
                            // the built row list.
                            int.TryParse(context.Request["limit"], out limit);

                            // Empty strings skip the whole query, so result stays "[]".
                            if ((strSQL != "") && (configDB != ""))
                            {
                                // Lettura parametri opzionali(filtri e ordinamenti).
                                List<OmniaGridHandler.Filter> Filters = new List<OmniaGridHandler.Filter>();
                                if (context.Request["filters"] != null)
                                {
                                    // Expects a JSON array of objects with property, type and
                                    // value, for example
                                    // [{"property":"Name","type":"string","value":"ab"}].
                                    // GetFilterConditions turns each object into a Filter.
                                    Filters = GetFilterConditions(context.Request["filters"].ToString());
                                }

                                List<OmniaGridHandler.Sorter> Sorters = new List<OmniaGridHandler.Sorter>();
                                if (context.Request["sorters"] != null)
                                {
                                    // Expects a JSON array of objects with property and direction,
                                    // for example [{"property":"Name","direction":"DESC"}].
                                    // Entries with an empty property are dropped.
                                    Sorters = GetSortConditions(context.Request["sorters"].ToString());
                                }

                                //Get Data
                                WS_Access.WS_Access2 ws = new WebDesktopApp.WS_Access.WS_Access2();
                                DataTable dt = new DataTable();
                                List<OmniaGridHandler.NRow> table = new List<OmniaGridHandler.NRow>();

                                // The whole result set is fetched in one call. Filtering, sorting
                                // and paging below all act on this in-memory table, not in the
                                // database.
                                dt = ws.GetOmniaGridDataset(configDB, strSQL);

                                //Stringa comprensiva dei filtri e ordinamenti.
                                string FilterCondition = "";
                                string SortCondition = "";

                                // A null table leaves the row list empty, so the response has an
                                // empty list and a Count of 0.
                                if (dt != null)
                                {
                                    // With rows, each row is converted. With none, the else branch
                                    // sends one placeholder row so the client still learns the
                                    // column names and types.
                                    if (dt.Rows.Count > 0)
                                    {
                                        //Copia la struttura del datatable.
                                        DataTable dataBind = dt.Copy();

                                        //Filtraggio.
                                        if (Filters.Count > 0)
                                        {
                                            // Builds one DataTable filter expression. The first
                                            // filter has no prefix and each later one is joined
                                            // with " AND ". For example, Name contains "O'Br" and
                                            // Qty equals 5 gives " Name LIKE '%O''Br%'  AND Qty =
                                            // 5 ".
                                            for (int k = 0; k < Filters.Count; k++)
                                            {
                                                if (FilterCondition == "")
                                                {
                                                    //Creazione stringa di filtraggio.
                                                    switch (Filters[k].Type)
                                                    {
                                                        // A STRING filter with CONTAINS becomes a LIKE with
                                                        // % on both sides. With EQUALS, which
                                                        // GetFilterConditions sets for date and boolean, it
                                                        // becomes an equality against a quoted literal.
                                                        // Either way, the value goes through
                                                        // EscapeFilterValue first.
                                                        case OmniaGridHandler.Filter.TypeEnum.STRING:
                                                            if (Filters[k].Op == OmniaGridHandler.Filter.OperationEnum.CONTAINS)
                                                            {
                                                                FilterCondition = string.Format(" {0} LIKE '%{1}%' ", Filters[k].Field, EscapeFilterValue(Filters[k].Value));
                                                            }
                                                            else
                                                            {
                                                                FilterCondition = string.Format(" {0} = '{1}' ", Filters[k].Field, EscapeFilterValue(Filters[k].Value));
                                                            }
                                                            break;
                                                        // Numeric values are written unquoted. The text must
                                                        // therefore parse as a number in the DataTable
                                                        // expression syntax, or Select throws and this
                                                        // branch has no handler for it.
                                                        case OmniaGridHandler.Filter.TypeEnum.NUMERIC:
                                                            FilterCondition = string.Format(" {0} = {1} ", Filters[k].Field, Filters[k].Value);
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    //Creazione stringa di filtraggio aggiuntivo.
                                                    switch (Filters[k].Type)
                                                    {
                                                        case OmniaGridHandler.Filter.TypeEnum.STRING:
                                                            if (Filters[k].Op == OmniaGridHandler.Filter.OperationEnum.CONTAINS)
                                                            {
                                                                FilterCondition = FilterCondition + string.Format(" AND {0} LIKE '%{1}%' ", Filters[k].Field, EscapeFilterValue(Filters[k].Value));
                                                            }
                                                            else
                                                            {
                                                                FilterCondition = FilterCondition + string.Format(" AND {0} = '{1}' ", Filters[k].Field, EscapeFilterValue(Filters[k].Value));
                                                            }
                                                            break;
                                                        case OmniaGridHandler.Filter.TypeEnum.NUMERIC:
                                                            FilterCondition = FilterCondition + string.Format(" AND {0} = {1} ", Filters[k].Field, Filters[k].Value);
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        //Write Sort Condition
                                        if (Sorters.Count > 0)
                                        {
                                            // Builds a DataTable sort string in request order, so
                                            // the first sorter is the primary key. For example,
                                            // Name ASC then Qty DESC gives "Name ASC , Qty DESC ".
                                            for (int j = 0; j < Sorters.Count; j++)
                                            {
                                                if (SortCondition == "")
                                                {
                                                    //Creazione stringa ordinamento.
                                                    if (Sorters[j].Op == OmniaGridHandler.Sorter.OperationEnum.ASC)
                                                    {
                                                        SortCondition = Sorters[j].Field + " ASC ";
                                                    }
                                                    else
                                                    {
                                                        SortCondition = Sorters[j].Field + " DESC ";
                                                    }
                                                }
                                                else
                                                {
                                                    //Creazione stringa ordinamento aggiuntivo.
                                                    if (Sorters[j].Op == OmniaGridHandler.Sorter.OperationEnum.ASC)
                                                    {
                                                        SortCondition = SortCondition + ", " + Sorters[j].Field + " ASC ";
                                                    }
                                                    else
                                                    {
                                                        SortCondition = SortCondition + ", " + Sorters[j].Field + " DESC ";
                                                    }
                                                }
                                            }
                                        }

                                        //Modifica il dataset alla luce dei filtri e ordinamenti se esistenti.
                                        if (FilterCondition != "" || SortCondition != "")
                                        {
                                            // Clear drops the copied rows but keeps the columns,
                                            // so ImportRow below can refill the table with the
                                            // same schema from the selected rows of dt.
                                            dataBind.Clear();
                                            //Entrambi i parametri.
                                            if (FilterCondition != "" && SortCondition != "")
                                            {
                                                // Select applies the filter and returns the matching
                                                // rows already in sort order. ImportRow keeps that
                                                // order in dataBind.
                                                DataRow[] datarows = dt.Select(FilterCondition, SortCondition);
                                                foreach (DataRow datarow in datarows)
                                                    dataBind.ImportRow(datarow);
                                            }
                                            else if (FilterCondition != "" && SortCondition == "")
                                            {
                                                // Filter only: the rows come back in dt's own order.
                                                DataRow[] datarows = dt.Select(FilterCondition);
                                                foreach (DataRow datarow in datarows)
                                                    dataBind.ImportRow(datarow);
                                            }
                                            else if (FilterCondition == "" && SortCondition != "")
                                            {
                                                // An empty filter expression selects every row, so
                                                // this only reorders them.
                                                DataRow[] datarows = dt.Select("", SortCondition);
                                                foreach (DataRow datarow in datarows)
                                                    dataBind.ImportRow(datarow);
                                            }
                                        }

                                        //Oggetto con relativo struttura e valori.
                                        foreach (DataRow dr in dataBind.Rows)
                                        {
                                            // Each data row becomes one NRow with one NColumn per
                                            // column. Every NColumn carries the column name, grid
                                            // type and cell value, so the client gets the
                                            // structure and the data together.
                                            OmniaGridHandler.NRow nRow = new OmniaGridHandler.NRow();
                                            nRow.Columns = new List<OmniaGridHandler.NColumn>();
                                            foreach (DataColumn dc in dataBind.Columns)
                                            {
                                                OmniaGridHandler.NColumn nColumn = new OmniaGridHandler.NColumn();
                                                nColumn.Name = dc.ColumnName;
                                                // For example, System.Int32 maps to "int". Types
                                                // GetColumnType does not know, such as System.Guid
                                                // or System.Byte[], map to "" and are left out at
                                                // the next check.
                                                nColumn.Type = GetColumnType(dc.DataType.ToString());
                                                nColumn.Value = dr[dc];
                                                // The column name doubles as the display text, since
                                                // the query result carries no separate caption.
                                                nColumn.Text = dc.ColumnName;
                                                //Inserissco solo le colonne che riesco a determinare netticamente.
                                                if (nColumn.Type != "") nRow.Columns.Add(nColumn);
                                            }

                                            table.Add(nRow);
                                        }
                                    }
                                    else
                                    {
                                        // With zero rows, one placeholder row carries every
                                        // recognised column with a DBNull value. In this case the
                                        // list holds one entry and Count reports 1.
                                        OmniaGridHandler.NRow nRow = new OmniaGridHandler.NRow();
                                        nRow.Columns = new List<OmniaGridHandler.NColumn>();
                                        foreach (DataColumn dc in dt.Columns)
                                        {
                                            OmniaGridHandler.NColumn nColumn = new OmniaGridHandler.NColumn();
                                            nColumn.Name = dc.ColumnName;
                                            nColumn.Type = GetColumnType(dc.DataType.ToString());
                                            nColumn.Value = DBNull.Value;
                                            //Inserissco solo le colonne che riesco a determinare netticamente.
                                            if (nColumn.Type != "") nRow.Columns.Add(nColumn);
                                        }

                                        table.Add(nRow);
                                    }
                                }

                                //Set the returned datatable in the response.
                                List<OmniaGridHandler.NRow> list = table.Skip(start).Take(limit).ToList();
                                // Produces
                                // {"list":[{"Columns":[{"Name":..,"Type":..,"Text":..,"Value":..}]}],"Count":n},
                                // using the property names exactly as declared.
                                result = JsonConvert.SerializeObject(new GridStructureResponse<OmniaGridHandler.NRow>() { list = list, Count = table.Count });
                            }
                        }
                    }
                    //recupera lo stato del corrente utente
                    else if (this._context.Request["action"].Equals("loadconfiguration"))
                    {
                        try
                        {
                            int objectID = 0;
                            string moduleID = "";
                            // A missing or non-numeric objectID becomes 0, which is passed on as
                            // is.
                            int.TryParse(context.Request["objectID"], out objectID);
                            moduleID = context.Request["moduleIdentifier"];

                            WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
                            // If the session has no user, _user is null and reading _iUserID
                            // throws. The catch below then turns that into "[]".
                            WS_Access.User _user = (WS_Access.User)context.Session["currentUser"];
                            DataTable dt = new DataTable();
                            List<OmniaGridHandler.NConfiguration> table = new List<OmniaGridHandler.NConfiguration>();

                            // Each returned row must carry UserFields, UserFilters and
                            // UserSorters. The direct string casts throw on DBNull, and then the
                            // whole response becomes "[]".
                            dt = ws.LoadOmniaGridConfiguration(_user._iUserID, moduleID, objectID);

                            if (dt != null)
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    OmniaGridHandler.NConfiguration nConf = new OmniaGridHandler.NConfiguration();
                                    nConf.UserFields = (string)dr["UserFields"];
                                    nConf.UserFilters = (string)dr["UserFilters"];
                                    nConf.UserSorters = (string)dr["UserSorters"];

                                    table.Add(nConf);
                                }
                            }

                            // Produces
                            // {"list":[{"UserFields":..,"UserFilters":..,"UserSorters":..}],"Count":n},
                            // where Count equals the list length.
                            result = JsonConvert.SerializeObject(new NConfigurationResponse<OmniaGridHandler.NConfiguration>() { list = table, Count = table.Count });
                            if (result == string.Empty)
                            {
                                result = "[]";
                            }
                        }
                        catch (Exception)
                        {
                            result = "[]";
                        }
                        // This branch writes its own response. Response.End stops the request, so
                        // the shared write after the action blocks does not run a second time.
                        this._context.Response.Write(result);
                        this._context.Response.End();
                    }
                    else if (this._context.Request["action"].Equals("saveconfiguration"))
                    {
                        try
                        {
                            string moduleID = "";
                            int objectID = 0;
                            string fields = "";
                            string filters = "";
                            string sorters = "";

                            WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
                            WS_Access.User _user = (WS_Access.User)context.Session["currentUser"];
                            // moduleIdentifier is read only from the posted form, while objectID
                            // is read through Request, which also looks at the query string.
                            moduleID = context.Request.Form["moduleIdentifier"];
                            int.TryParse(context.Request["objectID"], out objectID);

                            if (context.Request.Form["columns"] != null)
                            {
                                // Json.NET's DataTable converter turns the posted array of column
                                // objects into rows. Each row adds "index,dataIndex,size,visible",
                                // joined with ";". For example, two columns give
                                // "0,Name,120,True;1,Qty,80,False", where the index is the
                                // column's position in the posted array.
                                DataTable dtFields = (DataTable)JsonConvert.DeserializeObject(context.Request.Form["columns"], typeof(DataTable));
                                if (dtFields != null)
                                    if (dtFields.Rows.Count > 0)
                                    {
                                        int i = 0;
                                        foreach (DataRow dr in dtFields.Rows)
                                        {
                                            if (fields == "")
                                            {
                                                // A row without a size or visible column makes the
                                                // DataRow indexer throw, and the catch below then
                                                // returns "[]" without saving.
                                                fields = i.ToString() + "," + dr["dataIndex"]?.ToString() + "," + dr["size"].ToString() + "," + dr["visible"]?.ToString();
                                            }
                                            else
                                            {
                                                fields = fields + ";" + i.ToString() + "," + dr["dataIndex"]?.ToString() + "," + dr["size"].ToString() + "," + dr["visible"]?.ToString();
                                            }
                                            i++;
                                        }
                                    }
                            }

                            if (context.Request.Form["filters"] != null)
                            {
                                // Each filter row becomes "dataIndex,operator,type,value" and rows
                                // are joined with ";". The values are copied as text exactly as
                                // the client sent them.
                                DataTable dtFilters = (DataTable)JsonConvert.DeserializeObject(context.Request.Form["filters"], typeof(DataTable));
                                if (dtFilters != null)
                                    if (dtFilters.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtFilters.Rows)
                                        {
                                            if (filters == "")
                                            {
                                                filters = dr["dataIndex"]?.ToString() + "," + dr["operator"]?.ToString() + "," + dr["type"]?.ToString() + "," + dr["value"].ToString();
                                            }
                                            else
                                            {
                                                filters = filters + ";" + dr["dataIndex"]?.ToString() + "," + dr["operator"]?.ToString() + "," + dr["type"]?.ToString() + "," + dr["value"].ToString();
                                            }
                                        }
                                    }
                            }

                            if (context.Request.Form["sorters"] != null)
                            {
                                // Each sort row becomes "dataIndex,direction" and rows are joined
                                // with ";", for example "Name,ASC;Qty,DESC". The order of the
                                // posted array is kept.
                                DataTable dtSorters = (DataTable)JsonConvert.DeserializeObject(context.Request.Form["sorters"], typeof(DataTable));
                                if (dtSorters != null)
                                    if (dtSorters.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtSorters.Rows)
                                        {
                                            if (sorters == "")
                                            {
                                                sorters = dr["dataIndex"]?.ToString() + "," + dr["direction"].ToString();
                                            }
                                            else
                                            {
                                                sorters = sorters + ";" + dr["dataIndex"]?.ToString() + "," + dr["direction"].ToString();
                                            }
                                        }
                                    }
                            }

                            // The service's boolean result becomes "OK" or "NOK". An exception
                            // anywhere above, such as a missing session user, malformed JSON or a
                            // missing column, returns "[]" and skips the save.
                            if (ws.SaveOmniaGridConfiguration(_user._iUserID, moduleID, objectID, fields, filters, sorters))
                            {
                                result = "OK";
                            }
                            else
                            {
                                result = "NOK";
                            }
                        }
                        catch (Exception)
                        {
                            result = "[]";
                        }
                    }
                }

                // Reached by "structure" and "saveconfiguration", and by any other or missing
                // action. "loadconfiguration" has already ended the response.
                if (result == string.Empty)
                {
                    result = "[]";
                }
                this._context.Response.Write(result);
                this._context.Response.End();
            }
            else
            {
                //Gestione chiamata da pagina esempio Live Status.
                if (_context.Request.InputStream.Length > 0)
                {
                    try
                    {
                        // Current User.
                        WS_Access.User _user = (WS_Access.User) HttpContext.Current.Session["currentUser"];

                        // Current Page.
                        string currentPage = _context.Request.Url.AbsoluteUri.Remove(_context.Request.Url.AbsoluteUri.IndexOf("OmniaGridHandler.ashx"));
                        string handlerRequest = "";

                        //Create request from page parameters.
                        _context.Request.InputStream.Position = 0;
                        using (StreamReader sr = new StreamReader(context.Request.InputStream))
                        {
                            handlerRequest = sr.ReadToEnd();
                        }

                        string language = HttpContext.Current.Session["Culture"] == null ? "en" : HttpContext.Current.Session["Culture"].ToString();

                        // Strips a leading "./" or "/" up to and including the first slash. For
                        // example, "./Sub/Data.ashx?x=1" becomes "Sub/Data.ashx?x=1". A leading
                        // "." with no slash leaves the text unchanged, because IndexOf returns -1
                        // and Remove(0, 0) removes nothing.
                        handlerRequest = handlerRequest.StartsWith(".") || handlerRequest.StartsWith("/") ? handlerRequest.Remove(0, handlerRequest.IndexOf("/") + 1) : handlerRequest;
                        // The body must already contain a query string, since the parameters here
                        // are joined with "&". culture is added only if the body does not set it
                        // already.
                        handlerRequest = currentPage + handlerRequest + "&userID=" + _user._iUserID.ToString().Trim() + "&sessionID=" + context.Session.SessionID + (handlerRequest.Contains("culture=") ? "" : "&culture=" + language);

                        //Get DataTable from async Request
                        string callPage = _context.Request["callPage"];
                        DataTable dt = GetDataFromHandlerByStep(handlerRequest, true, _user._iUserID, callPage);

                        bool skipIgnoreColumnProblemWithDataTime = false;
                        if ((callPage.Contains("LiveStatus")))
                        {
                            // The full URL is parsed as a query string, so "Code" is found only
                            // when it follows an "&". The flag is true for LiveStatus pages unless
                            // Code equals "Alarms", and false otherwise.
                            skipIgnoreColumnProblemWithDataTime = HttpUtility.ParseQueryString(handlerRequest).Get("Code") != "Alarms";
                        }


                        DataExport dataExport = new DataExport(dt, System.Web.HttpContext.Current.Response, System.Web.HttpContext.Current, false, _context.Request["fields"], _context.Request["headers"], callPage, skipIgnoreColumnProblemWithDataTime);
                        // The fields and headers request parameters go unchanged to DataExport,
                        // which writes the workbook through the current response. isExportDownload
                        // is passed along and also decides the download registration below.
                        bool exportResult = dataExport.SaveToExcel(isExportDownload);

                        //SendMail OK
                        _context.Session["SendMailOK"] = exportResult ? "1" : "0";

                        if (isExportDownload)
                        {
                            // Must run after SaveToExcel, because AddExportExcelToDownloadManager
                            // takes the file name from Response.RedirectLocation as left by the
                            // export.
                            AddExportExcelToDownloadManager(_user._iUserID);
                        }


                        //Set result url path
                        result = _context.Response.RedirectLocation;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the export chain is logged. result keeps its earlier
                        // value, so the reply becomes {"result":"[]"}.
                        Logger.Warning("OmniaGridHandler. Export excel. " + ex.Message + ex.StackTrace);
                    }
                }

                // Wraps the value as {"result": ...}. A null RedirectLocation serializes as JSON
                // null.
                result = JsonConvert.SerializeObject(new JObject { { "result", result } });

                // Clears any body and headers that the export wrote, including the redirect, so
                // the client receives only the JSON object. RedirectLocation was already read into
                // result above.
                this._context.Response.ClearContent();
                this._context.Response.ClearHeaders();
                this._context.Response.Write(result);
                this._context.Response.End();
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted literal in a DataTable
        /// expression: O'Br becomes O''Br. A null value gives an empty string.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// For LiveStatus and HistoricalStatus pages without start or limit in the URL, this pages
        /// through the source 1000 rows at a time and stops only at an empty page. For example,
        /// 2500 rows take calls at 0, 1000, 2000 and 3000, return 1000, 1000, 500 and 0 rows, and
        /// collect 2500. The Contains checks look at the whole URL text, so "start" or "limit"
        /// anywhere in it selects the single-call path.
        /// </summary>
        private DataTable GetDataFromHandlerByStep(string urlHandler, bool firstTime, int userId, string page)
        {
            string dataFromHandlerJson = string.Empty;
            DataTable dt = null;

            if (page.Contains("LiveStatus") || page.Contains("HistoricalStatus"))
            {
                if (!urlHandler.Contains("start") && !urlHandler.Contains("limit"))
                {
                    var resultsForOnePage = 1000;
                    var currentPageIndex = 0;
                    var results = resultsForOnePage;

                    DataTable dt2 = null;
                    while (results > 0)
                    {
                        string urlHandlerComplete = urlHandler + "&start=" + currentPageIndex.ToString().Trim() + "&limit=" + resultsForOnePage.ToString().Trim();

                        //Get data string from another Ashx
                        dataFromHandlerJson = GetDataFromHandler(urlHandlerComplete, firstTime, userId);

                        //Deserialize json string to DataTable
                        dt2 = (DataTable)JsonConvert.DeserializeObject(dataFromHandlerJson, typeof(DataTable));

                        if (dt == null)
                        {
                            // The schema is cloned from the first page only. Rows from later pages
                            // are copied in by position, so every page must have the same column
                            // order. An empty reply from GetDataFromHandler deserializes to null
                            // and makes this line throw, which ProcessRequest's catch logs.
                            dt = dt2.Clone();
                        }

                        foreach (DataRow row in dt2.Rows)
                        {
                            var row2 = dt.NewRow();
                            row2.ItemArray = row.ItemArray;
                            dt.Rows.Add(row2);
                        }

                        // start advances by the page size, so it is a row offset rather than a
                        // page number.
                        currentPageIndex = currentPageIndex + resultsForOnePage;

                        results = dt2.Rows.Count;
                    }
                }
                else
                {
                    //Get data string from another Ashx
                    dataFromHandlerJson = GetDataFromHandler(urlHandler, firstTime, userId);

                    //Deserialize json string to DataTable
                    dt = (DataTable)JsonConvert.DeserializeObject(dataFromHandlerJson, typeof(DataTable));
                }
            }
            else
            {
                //Get data string from another Ashx
                dataFromHandlerJson = GetDataFromHandler(urlHandler, firstTime, userId);

                //Deserialize json string to DataTable
                dt = (DataTable)JsonConvert.DeserializeObject(dataFromHandlerJson, typeof(DataTable));
            }

            return dt;
        }

        /// <summary>
        /// Derives a file name from the export's redirect location and an identifier from the
        /// calling page. For example, callPage LiveStatus.aspx and file x.xlsx give
        /// "ExportExcelManager - LiveStatus_x.xlsx". It then copies the file from the application's
        /// temp folder into the configured folder and registers it with WS_Status.
        /// </summary>
        private void AddExportExcelToDownloadManager(int userId)
        {
            var currentPage = _context.Request["callPage"];
            WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
            var filename = Path.GetFileName(_context.Response.RedirectLocation);
            var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(currentPage) + "_";
            var identifier = "ExportExcelManager - " + fileNameWithoutExtension + filename;

            // The public URL is the configured FTP base followed by the bare file name, so the
            // base must end with its own separator.
            var currentUrl = ws.GetFtpUrlParameter() + filename;

            var folderConfiguration = ws.GetPathUrlParameter();

            // downloadordocuments//temp//filename
            string pathTempDocument = Path.Combine(_context.Request.PhysicalApplicationPath + "temp\\", filename);

            // configuration//downloadordocuments//filename
            string pathConfigDocument = Path.Combine(ws.GetPathUrlParameter(), filename);

            try
            {
                if (!string.IsNullOrEmpty(filename))
                {
                    if (!Directory.Exists(folderConfiguration))
                    {
                        Directory.CreateDirectory(folderConfiguration);
                    }

                    // The copy is skipped when the source is missing or both paths are the same,
                    // compared without regard to letter case. The true argument overwrites an
                    // existing file with the same name.
                    if (File.Exists(pathTempDocument) && (pathTempDocument.ToLower() != pathConfigDocument.ToLower()))
                        File.Copy(pathTempDocument, pathConfigDocument, true);
                }
            }
            catch (Exception ex)
            {
                // Copy errors are only logged at debug level. The download entry is still created
                // below, even if the file was not copied.
                Logger.Debug(ex);
            }

            ws.createDownloadExportExcel(filename, identifier, pathConfigDocument, currentUrl, userId);
        }

        /// <summary>
        /// Fetches another handler's output over HTTP and blocks on the async calls, then trims the
        /// text down to its outermost JSON array. userId is appended as user, and the session
        /// culture (default "en") is added as culture.
        /// </summary>
        private string GetDataFromHandler(string urlHandler, bool firstTime, int userId)
        {
            string dataFromHandler = string.Empty;

            string requestAdapter = urlHandler + "&user=" + userId.ToString();

            try
            {
                //Send request
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Accept.Clear();
                    // The separator is chosen from the URL before "&user=" is appended. A URL
                    // without "?" therefore gets "?culture=" after "&user=".
                    var RequestSeparatorParams = urlHandler.Contains("?") ? "&" : "?";
                    var sendMailResponse = client.GetAsync(requestAdapter + RequestSeparatorParams + "culture=" + (HttpContext.Current.Session["Culture"] == null ? "en" : HttpContext.Current.Session["Culture"].ToString()));
                    // Wait and Result block the request thread until the response arrives. The
                    // status code is not checked, so an error page body is processed like data.
                    sendMailResponse.Wait();

                    var content = sendMailResponse.Result.Content.ReadAsStringAsync();
                    content.Wait();
                    //Use Result of the async method inside synchronous code.  
                    dataFromHandler = content.Result;
                }

                //Remove extraostring
                dataFromHandler = dataFromHandler.Remove(0, dataFromHandler.IndexOf("["));
                dataFromHandler = dataFromHandler.Remove(dataFromHandler.LastIndexOf("]") + 1);

                if (_context.Request["callPage"] == "ServiceRequests.aspx")
                {
                    // For ServiceRequests.aspx only, rich-text markup in cell values is turned
                    // into line breaks or spaces. The marker text is removed so the export shows
                    // plain text.
                    dataFromHandler = dataFromHandler.Replace("<div>", System.Environment.NewLine);
                    dataFromHandler = dataFromHandler.Replace("</div>", "");
                    dataFromHandler = dataFromHandler.Replace("<br>", " ");
                    dataFromHandler = dataFromHandler.Replace("<br />", System.Environment.NewLine);
                    dataFromHandler = dataFromHandler.Replace("\u00A0<!-- RICH TEXT -->", "");
                }
            }
            catch (Exception ex)
            {
                //If it works with http and https
                if (firstTime && urlHandler.Contains("https"))
                {
                    urlHandler = urlHandler.Replace("https", "http");
                    dataFromHandler = GetDataFromHandler(urlHandler, false, userId);
                }
                else
                {
                    Logger.Warning("OmniaGridHandler. GetDataFromHandler(). " + ex.Message + ex.StackTrace);
                    if (ex.InnerException != null)
                    {
                        Logger.Warning("OmniaGridHandler. GetDataFromHandler(). InnerExecption" + ex.InnerException.Message);
                    }
                }
            }

            return dataFromHandler;
        }

        /// <summary>
        /// Maps a .NET type name to a grid type by substring, and later checks override earlier
        /// ones. For example, System.UInt32 contains "Int32" and gives "int", and
        /// System.DateTimeOffset gives "date". System.Single and System.Byte match nothing and give
        /// "", which callers treat as "leave out".
        /// </summary>
        private string GetColumnType(string Type)
        {
            string columnType = "";
            if (Type.Contains("String")) columnType = "string";
            if (Type.Contains("Int16") || Type.Contains("Int32") || Type.Contains("Int64")) columnType = "int";
            if (Type.Contains("Decimal") || Type.Contains("Double")) columnType = "float";
            if (Type.Contains("DateTime")) columnType = "date";
            if (Type.Contains("Boolean")) columnType = "boolean";

            return columnType;
        }

        //Tabella di supporto per la serializzazione del risultato ricevuto dall'interrogazione DB.
        public class GridStructureResponse<T>
        {
            /// <summary>
            /// The lowercase name is kept as the JSON key "list" that the client reads. Count is
            /// the row total before paging, not the page length.
            /// </summary>
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        //Tabella di supporto per la serializzazione del risultato ricevuto dal salvataggio dello stato.
        public class NConfiguration
        {
            public string UserFields { get; set; }
            public string UserFilters { get; set; }
            public string UserSorters { get; set; }
        }

        //Tabella di supporto per la serializzazione del risultato ricevuto dall'interrogazione dello stato.
        public class NConfigurationResponse<T>
        {
            /// <summary>
            /// Same shape as GridStructureResponse. Here Count always equals the list length, since
            /// nothing is paged.
            /// </summary>
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        //Tabella di supporto per la serializzazione del risultato ricevuto dall'interrogazione DB.
        public class NColumn
        {
            public string Name { get; set; }
            /// <summary>
            /// Holds one of "string", "int", "float", "date" or "boolean". Columns whose type maps
            /// to "" are never added.
            /// </summary>
            public string Type { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// The raw cell value, or DBNull for the placeholder row sent when the query returns no
            /// rows.
            /// </summary>
            public Object Value { get; set; }
        }

        //Tabella di supporto per la serializzazione del risultato ricevuto dall'interrogazione DB.
        public class NRow
        {
            public List<NColumn> Columns { get; set; }
        }

        /**
       * This class represent a requested sort by a single column for a grid structure
       */
        public class Sorter
        {
            /// <summary>
            /// ASC is the enum's zero value, so a Sorter whose direction text matches neither value
            /// stays ascending.
            /// </summary>
            public enum OperationEnum { ASC, DESC };

            public string Field { get; set; }
            public OperationEnum Op { get; set; }
        }

        /**
         * This class represent a requested filter by a single column for a grid structure
         */
        public class Filter
        {
            /// <summary>
            /// CONTAINS and STRING are the zero values, so a Filter whose type text is unrecognised
            /// matches with LIKE.
            /// </summary>
            public enum OperationEnum { CONTAINS, EQUALS };
            public enum TypeEnum { STRING, NUMERIC };

            public string Field { get; set; }
            public OperationEnum Op { get; set; }
            public Object Value { get; set; }
            public TypeEnum Type { get; set; }
        }

        private List<OmniaGridHandler.Sorter> GetSortConditions(string stringSort)
        {
            List<OmniaGridHandler.Sorter> Sorters = new List<OmniaGridHandler.Sorter>();
            if (stringSort != null)
            {
                // Each element must have property and direction. The direction comparison is
                // case-sensitive, so "desc" leaves the default ascending order. A sorter with an
                // empty property is dropped.
                List<dynamic> decodedFilters = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < decodedFilters.Count; i++)
                {
                    OmniaGridHandler.Sorter tempSort = new OmniaGridHandler.Sorter();
                    string value1 = decodedFilters[i]["property"].Value;
                    string value2 = decodedFilters[i]["direction"].Value;
                    if (value2.Equals("ASC")) tempSort.Op = OmniaGridHandler.Sorter.OperationEnum.ASC;
                    if (value2.Equals("DESC")) tempSort.Op = OmniaGridHandler.Sorter.OperationEnum.DESC;
                    tempSort.Field = value1;
                    if (!value1.Equals(""))
                        Sorters.Add(tempSort);
                }
            }
            return Sorters;
        }

        private List<OmniaGridHandler.Filter> GetFilterConditions(string stringFilter)
        {
            List<OmniaGridHandler.Filter> Filters = new List<OmniaGridHandler.Filter>();
            if (stringFilter != null)
            {
                // Each element must have property, type and value. Unlike GetSortConditions, an
                // empty property is not dropped here.
                List<dynamic> decodedFilters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
                for (int i = 0; i < decodedFilters.Count; i++)
                {
                    string propertyName = decodedFilters[i]["property"].Value;

                    OmniaGridHandler.Filter tempFilter = new OmniaGridHandler.Filter();
                    tempFilter.Field = decodedFilters[i]["property"].Value;
                    // "string" becomes a contains match. "int" and "float" become an unquoted
                    // numeric equality. "date" and "boolean" become an equality against a quoted
                    // literal. Any other type keeps the defaults, a contains match.
                    switch ((string)decodedFilters[i]["type"].Value)
                    {
                        case "string":
                            tempFilter.Op = OmniaGridHandler.Filter.OperationEnum.CONTAINS;
                            tempFilter.Type = OmniaGridHandler.Filter.TypeEnum.STRING;
                            break;
                        case "int":
                        case "float":
                            tempFilter.Op = OmniaGridHandler.Filter.OperationEnum.EQUALS;
                            tempFilter.Type = OmniaGridHandler.Filter.TypeEnum.NUMERIC;
                            break;
                        case "date":
                        case "boolean":
                            tempFilter.Op = OmniaGridHandler.Filter.OperationEnum.EQUALS;
                            tempFilter.Type = OmniaGridHandler.Filter.TypeEnum.STRING;
                            break;
                    }
                    // Value keeps the JSON token's own type, such as a string, long or double. The
                    // expression builder formats it as text when building the filter string.
                    tempFilter.Value = decodedFilters[i]["value"].Value;
                    Filters.Add(tempFilter);
                }
            }
            return Filters;
        }
    }
}

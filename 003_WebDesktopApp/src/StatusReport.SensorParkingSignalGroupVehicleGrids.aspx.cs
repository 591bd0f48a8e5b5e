/*
 * Serves the status-report grids for environment sensors, parking houses, parking signs, signal
 * groups and vehicles through page web methods that all follow one flow. Each Get method turns the
 * client's filter array, area clause, date strings and sort request into a filter string, a
 * nullable date range and an ORDER BY style string. It then asks WS_Status2 first for the matching
 * count and then for the rows, naming the stored query to run, and maps each DataRow to a grid
 * item through its own Valorizza method. Sorts on TypeName or StatusDescription are done locally:
 * up to MAXROWS unsorted rows are fetched, their text is localized, and a DataView sorts, numbers
 * and slices them to the requested page. Every other sort is passed to the service, which returns
 * only the requested page.
 */
using System;
using System.Data;
using System.Web.Services;

using System.Linq.Dynamic.Core;



public partial class StatusReport : OMNIAPage
{
    /// <summary>
    /// Valorizza i dati di un device
    /// </summary>
    private static Adapter ValorizzaAdapter(DataRow row, int nRec)
    {
        // Every text field starts as an empty string, so a DBNull column ends up as "" in the
        // Adapter rather than null.
        string DeviceID = "";
        string Description = "";
        string ExternalCode = "";
        string GUID = "";
        string TypeName = "";
        string StatusDescription = "";


        // DeviceID and ExternalCode are copied exactly as returned, while Description, GUID,
        // TypeName and StatusDescription are trimmed of surrounding blanks.
        if (row["DeviceID"] != DBNull.Value) DeviceID = row["DeviceID"].ToString();
        if (row["Description"] != DBNull.Value) Description = row["Description"].ToString().Trim();
        if (row["ExternalCode"] != DBNull.Value) ExternalCode = row["ExternalCode"].ToString();
        if (row["GUID"] != DBNull.Value) GUID = row["GUID"].ToString().Trim();
        if (row["TypeName"] != DBNull.Value) TypeName = row["TypeName"].ToString().Trim();
        if (row["StatusDescription"] != DBNull.Value) StatusDescription = row["StatusDescription"].ToString().Trim();


        // ID is "gen-" plus the caller's record number, so nRec 4 gives "gen-4". TypeID, StatusID
        // and StatusTime stay null on DBNull and are otherwise unboxed, so those columns must hold
        // exactly int and DateTime values or the cast throws.
        Adapter objDevice = new Adapter()
        {
            ID = "gen-" + nRec.ToString(),
            DeviceID = DeviceID,
            Description = Description,
            ExternalCode = ExternalCode,
            GUID = GUID,
            TypeID = row["TypeID"] != DBNull.Value ? (int?)row["TypeID"] : default(int?),
            TypeName = TypeName,
            StatusID = row["StatusID"] != DBNull.Value ? (int?)row["StatusID"] : default(int?),
            StatusDescription = StatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : default(DateTime?)
        };

        return objDevice;
    }

    /// <summary>
    /// Retrieves a list of environment sensors based on the provided parameters.
    /// </summary>
    /// <param name="PageNumber">The page number for pagination.</param>
    /// <param name="MaximumRows">The maximum number of rows to retrieve per page.</param>
    /// <param name="SortField">The field to sort the results by.</param>
    /// <param name="Direction">The sort direction (ascending or descending).</param>
    /// <param name="filters">The filters to apply to the query.</param>
    /// <param name="sFrom">The start date for filtering.</param>
    /// <param name="sTo">The end date for filtering.</param>
    /// <param name="sArea">The area to filter by.</param>
    /// <returns>An EnvironmentSensorList containing the retrieved environment sensors.</returns>
    [WebMethod]
    public static EnvironmentSensorList GetEnvironmentSensors(int PageNumber, int MaximumRows, string SortField,
                                    string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        // The list is created up front and returned on every path. When the service returns no
        // table, it carries RowCount but no items.
        EnvironmentSensorList objListaStatus = new EnvironmentSensorList();
        WebDesktopApp.WS_Status.WS_Status2 objWsStatus = new WebDesktopApp.WS_Status.WS_Status2();

        // costruisco la stringa di filtro
        string filter = null;
        // SafeWhere runs before the null checks, so its result, not the raw client text, decides
        // whether an area clause is used. With filters present, a text filter F and area A give "F
        // AND A". With filters null, only the area clause is used. With both null, filter stays
        // null and the count and the fetch run with no condition.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            filter = buildTextFiltert(filters);
            if (sArea != null)
                filter += " AND " + sArea;
        }
        else
            if (sArea != null)
            filter = sArea;

        // costruisco il range di date
        DateTime? dateFrom = new DateTime?();
        // A null or empty string leaves that bound null, so either end of the date range can be
        // open. Only non-empty strings go through getDate.
        if (sFrom != null && sFrom.Length > 0)
            dateFrom = getDate(sFrom);

        DateTime? dateTo = new DateTime?();
        if (sTo != null && sTo.Length > 0)
            dateTo = getDate(sTo);

        // specialSorting marks sorts on TypeName or StatusDescription. These are applied here,
        // after localization, instead of by the service.
        bool specialSorting = false;
        string sorting = null;

        // When SafeSort returns null the request is dropped, and blank SortField and Direction
        // fall through to the default of newest StatusTime first.
        if (SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        if (SortField != "")
        {

            // StatusTime DESC is appended as a tiebreaker except when StatusTime is the sort key
            // itself. For example, SortField "Description" with Direction "asc" gives "Description
            // ASC, StatusTime DESC", while SortField "StatusTime" with "asc" gives just
            // "StatusTime ASC".
            switch (SortField)
            {
                case "TypeName":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true; 
                    break;
                case "StatusDescription":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true;
                    break;
                case "StatusTime":
                    sorting = SortField + " " + Direction.ToUpper();
                    break;
                default:
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    break;
            }

        }
        else
        {
            // Used when no valid sort was requested: the newest status first.
            sorting = "StatusTime DESC";
        }





        // leggo il numero di elementi che verificano la condizione di filtro
        objListaStatus.RowCount = objWsStatus.SRCountDevices(filter, dateFrom, dateTo, "SRCountEnvironmentSensors");

        // RowCount was filled by the count query, so at this point it covers every matching row,
        // not just one page. The grid pages against it.
        DataTable objSRGetDevices = null;

        if (specialSorting)
        {
            // In the local-sort path, no more than MAXROWS rows are fetched, and RowCount is
            // lowered to the same figure. This keeps the pager from offering rows that were never
            // loaded. A count of zero gives rowTo zero.
            int rowTo = objListaStatus.RowCount > MAXROWS ? MAXROWS : objListaStatus.RowCount;
            objListaStatus.RowCount = rowTo;
            // Page 1 with rowTo rows and a null sort asks for the first rowTo matches in no
            // requested order, because the ordering is applied below once the text is localized.
            objSRGetDevices = objWsStatus.SRGetDevices(1, rowTo, filter, null, dateFrom, dateTo, "SRGetEnvironmentSensors");

        }
        else
        {
            // PageNumber is treated as a zero-based row offset, and PageNumber / MaximumRows + 1
            // turns it into a one-based page index. For example, offset 20 with 10 rows per page
            // requests page 3. A MaximumRows of zero would divide by zero.
            objSRGetDevices = objWsStatus.SRGetDevices(PageNumber / MaximumRows + 1, MaximumRows, filter,
                                sorting, dateFrom, dateTo, "SRGetEnvironmentSensors");

        }


        // A null table skips all mapping, so the caller gets RowCount with no items.
        if (objSRGetDevices != null)
        {

            //Localizzo
            if (specialSorting)
            {
                // TypeName and StatusDescription are rewritten with LocalizeString before the
                // sort, so the order follows the text the user sees rather than the stored values.
                // DBNull cells are left as they are.
                for (int i = 0; i < objSRGetDevices.Rows.Count; i++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[i];
                    string environmentSensorType = "";
                    string environmentSensorStatus = "";
                    if (drSRGetDevices["TypeName"] != DBNull.Value)
                    {
                        environmentSensorType = drSRGetDevices["TypeName"].ToString().Trim();
                        drSRGetDevices["TypeName"] = LocalizeString(environmentSensorType);
                    }

                    if (drSRGetDevices["StatusDescription"] != DBNull.Value)
                    {
                        environmentSensorStatus = drSRGetDevices["StatusDescription"].ToString().Trim();
                        drSRGetDevices["StatusDescription"] = LocalizeString(environmentSensorStatus);
                    }



                }

                // The view sorts with the same string the service would have received, e.g.
                // "TypeName DESC, StatusTime DESC".
                DataView dv = new DataView(objSRGetDevices);
                dv.Sort = sorting;



                //add rowid to dataview
                int i2 = 1;
                // Writes 1-based positions in sorted order into the table's rowID column, which
                // must already exist in the returned table. Writing rowID does not reorder the
                // view, because the sort keys are other columns.
                foreach (DataRowView rowView in dv)
                {

                    rowView["rowID"] = i2;
                    i2++;
                }

                // start and end mark the requested page in rowID terms: offset 20 with 10 rows per
                // page gives rowIDs 21 to 30. An offset that is not a multiple of MaximumRows,
                // e.g. 25, gives 26 to 30, so fewer rows come back.
                int start = PageNumber + 1;
                int end = (PageNumber / MaximumRows + 1) * MaximumRows;

                // The view keeps its Sort after RowFilter is set, so it now lists only this page's
                // rows, still in sorted order.
                dv.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();

                // index restarts at 0 on every page, so generated IDs run gen-0, gen-1 and so on
                // within the page rather than across the whole result.
                int index = 0;
                foreach (DataRowView rowView in dv)
                {
                    DataRow drSRGetDevices = rowView.Row;
                    objListaStatus.lstEnvironmentSensors.Add(ValorizzaEnvironmentSensor(drSRGetDevices, index));

                    index++;
                }


            }
            else
            {
                // The service has already returned just the requested page in the requested order.
                // Rows are mapped in table order, with their table index as the record number.
                for (int I = 0; I < objSRGetDevices.Rows.Count; I++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[I];
                    objListaStatus.lstEnvironmentSensors.Add(ValorizzaEnvironmentSensor(drSRGetDevices, I));
                }
            }




        }

        return objListaStatus;

    }

    /// <summary>
    /// Valorizza i dati di un device
    /// </summary>
    private static EnvironmentSensor ValorizzaEnvironmentSensor(DataRow row, int nRec)
    {
        // Builds an EnvironmentSensor with the same text, trimming and nullable handling as
        // ValorizzaAdapter, and also fills AreaID and Color.
        string DeviceID = "";
        string Description = "";
        string ExternalCode = "";
        string GUID = "";
        string TypeName = "";
        string StatusDescription = "";


        if (row["DeviceID"] != DBNull.Value) DeviceID = row["DeviceID"].ToString();
        if (row["Description"] != DBNull.Value) Description = row["Description"].ToString().Trim();
        if (row["ExternalCode"] != DBNull.Value) ExternalCode = row["ExternalCode"].ToString();
        if (row["GUID"] != DBNull.Value) GUID = row["GUID"].ToString().Trim();
        if (row["TypeName"] != DBNull.Value) TypeName = row["TypeName"].ToString().Trim();
        if (row["StatusDescription"] != DBNull.Value) StatusDescription = row["StatusDescription"].ToString().Trim();

        // AreaID and Color are cast with no DBNull check, so the row must carry an int AreaID and
        // a string Color. A DBNull in either makes the cast throw InvalidCastException.
        EnvironmentSensor objDevice = new EnvironmentSensor()
        {
            ID = "gen-" + nRec.ToString(),
            DeviceID = DeviceID,
            Description = Description,
            ExternalCode = ExternalCode,
            GUID = GUID,
            TypeID = row["TypeID"] != DBNull.Value ? (int?)row["TypeID"] : default(int?),
            TypeName = TypeName,
            StatusID = row["StatusID"] != DBNull.Value ? (int?)row["StatusID"] : default(int?),
            StatusDescription = StatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : default(DateTime?),
            AreaID = (int)(row["AreaID"]),
            Color = (string)(row["Color"])
        };

        return objDevice;

    }

    /// <summary>
    /// Retrieves a list of parking houses based on the specified parameters.
    /// </summary>
    /// <param name="PageNumber">The page number.</param>
    /// <param name="MaximumRows">The maximum number of rows per page.</param>
    /// <param name="SortField">The field to sort the results by.</param>
    /// <param name="Direction">The sort direction.</param>
    /// <param name="filters">The filters to apply to the query.</param>
    /// <param name="sFrom">The start date for filtering.</param>
    /// <param name="sTo">The end date for filtering.</param>
    /// <param name="sArea">The area to filter by.</param>
    /// <returns>The list of parking houses.</returns>
    [WebMethod]
    public static ParkingHouseList GetParkingHouses(int PageNumber, int MaximumRows, string SortField,
                                    string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        // Follows the same steps as GetEnvironmentSensors. The service picks its query by name:
        // SRCountParkingHouses for the count and SRGetParkingHouses for the rows.
        ParkingHouseList objListaStatus = new ParkingHouseList();
        WebDesktopApp.WS_Status.WS_Status2 objWsStatus = new WebDesktopApp.WS_Status.WS_Status2();

        // costruisco la stringa di filtro
        string filter = null;
        // The cleaned area clause is ANDed onto the text filter, or used alone when filters is
        // null.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            filter = buildTextFiltert(filters);
            if (sArea != null)
                filter += " AND " + sArea;
        }
        else
            if (sArea != null)
            filter = sArea;

        // costruisco il range di date
        DateTime? dateFrom = new DateTime?();
        // Blank date strings leave open bounds; only non-empty ones are parsed by getDate.
        if (sFrom != null && sFrom.Length > 0)
            dateFrom = getDate(sFrom);

        DateTime? dateTo = new DateTime?();
        if (sTo != null && sTo.Length > 0)
            dateTo = getDate(sTo);

        bool specialSorting = false;
        string sorting = null;

        // An invalid sort resets both fields to empty, which selects "StatusTime DESC".
        if (SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        if (SortField != "")
        {

            // For example, StatusDescription with Direction "desc" gives "StatusDescription DESC,
            // StatusTime DESC" and turns on local sorting.
            switch (SortField)
            {
                case "TypeName":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true; 
                    break;
                case "StatusDescription":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true;
                    break;
                case "StatusTime":
                    sorting = SortField + " " + Direction.ToUpper();
                    break;
                default:
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    break;
            }

        }
        else
        {
            sorting = "StatusTime DESC";
        }





        // leggo il numero di elementi che verificano la condizione di filtro
        objListaStatus.RowCount = objWsStatus.SRCountDevices(filter, dateFrom, dateTo, "SRCountParkingHouses");

        // RowCount now holds the full match count from the count query.
        DataTable objSRGetDevices = null;

        if (specialSorting)
        {
            // In local-sort mode, both the fetch and the reported RowCount are held to MAXROWS, so
            // paging stays inside the loaded rows.
            int rowTo = objListaStatus.RowCount > MAXROWS ? MAXROWS : objListaStatus.RowCount;
            objListaStatus.RowCount = rowTo;
            objSRGetDevices = objWsStatus.SRGetDevices(1, rowTo, filter, null, dateFrom, dateTo, "SRGetParkingHouses");

        }
        else
        {
            // The offset becomes a page index: offset 0 with 25 rows per page requests page 1, and
            // offset 50 requests page 3.
            objSRGetDevices = objWsStatus.SRGetDevices(PageNumber / MaximumRows + 1, MaximumRows, filter,
                                sorting, dateFrom, dateTo, "SRGetParkingHouses");

        }


        // With no table returned, the list keeps only its RowCount.
        if (objSRGetDevices != null)
        {

            //Localizzo
            if (specialSorting)
            {
                // Localizing in place before the DataView sort makes TypeName and
                // StatusDescription order by their displayed text.
                for (int i = 0; i < objSRGetDevices.Rows.Count; i++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[i];
                    string ParkingHouseType = "";
                    string ParkingHouseStatus = "";
                    if (drSRGetDevices["TypeName"] != DBNull.Value)
                    {
                        ParkingHouseType = drSRGetDevices["TypeName"].ToString().Trim();
                        drSRGetDevices["TypeName"] = LocalizeString(ParkingHouseType);
                    }

                    if (drSRGetDevices["StatusDescription"] != DBNull.Value)
                    {
                        ParkingHouseStatus = drSRGetDevices["StatusDescription"].ToString().Trim();
                        drSRGetDevices["StatusDescription"] = LocalizeString(ParkingHouseStatus);
                    }

                }

                // The sort is applied to the localized table, with StatusTime DESC breaking ties.
                DataView dv = new DataView(objSRGetDevices);
                dv.Sort = sorting;



                //add rowid to dataview
                int i2 = 1;
                // rowID is written in sorted order starting at 1, and the slice below relies on
                // it.
                foreach (DataRowView rowView in dv)
                {

                    rowView["rowID"] = i2;
                    i2++;
                }

                // Offset 0 with 25 rows per page keeps rowIDs 1 to 25; offset 50 keeps 51 to 75.
                int start = PageNumber + 1;
                int end = (PageNumber / MaximumRows + 1) * MaximumRows;

                dv.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();

                int index = 0;
                // Rows come out of the filtered view in sorted order, numbered from 0 within the
                // page.
                foreach (DataRowView rowView in dv)
                {
                    DataRow drSRGetDevices = rowView.Row;
                    objListaStatus.lstParkingHouses.Add(ValorizzaParkingHouse(drSRGetDevices, index));

                    index++;
                }


            }
            else
            {
                // Server-sorted page: rows are mapped in the order returned.
                for (int I = 0; I < objSRGetDevices.Rows.Count; I++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[I];
                    objListaStatus.lstParkingHouses.Add(ValorizzaParkingHouse(drSRGetDevices, I));
                }
            }




        }

        return objListaStatus;

    }

    /// <summary>
    /// Valorizza i dati di un device
    /// </summary>
    private static ParkingHouse ValorizzaParkingHouse(DataRow row, int nRec)
    {
        // Same mapping as ValorizzaEnvironmentSensor, producing a ParkingHouse.
        string DeviceID = "";
        string Description = "";
        string ExternalCode = "";
        string GUID = "";
        string TypeName = "";
        string StatusDescription = "";


        if (row["DeviceID"] != DBNull.Value) DeviceID = row["DeviceID"].ToString();
        if (row["Description"] != DBNull.Value) Description = row["Description"].ToString().Trim();
        if (row["ExternalCode"] != DBNull.Value) ExternalCode = row["ExternalCode"].ToString();
        if (row["GUID"] != DBNull.Value) GUID = row["GUID"].ToString().Trim();
        if (row["TypeName"] != DBNull.Value) TypeName = row["TypeName"].ToString().Trim();
        if (row["StatusDescription"] != DBNull.Value) StatusDescription = row["StatusDescription"].ToString().Trim();

        // AreaID and Color are cast directly, so DBNull in either column throws. The other
        // nullable fields tolerate DBNull.
        ParkingHouse objDevice = new ParkingHouse()
        {
            ID = "gen-" + nRec.ToString(),
            DeviceID = DeviceID,
            Description = Description,
            ExternalCode = ExternalCode,
            GUID = GUID,
            TypeID = row["TypeID"] != DBNull.Value ? (int?)row["TypeID"] : default(int?),
            TypeName = TypeName,
            StatusID = row["StatusID"] != DBNull.Value ? (int?)row["StatusID"] : default(int?),
            StatusDescription = StatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : default(DateTime?),
            AreaID = (int)(row["AreaID"]),
            Color = (string)(row["Color"])
        };

        return objDevice;

    }

    /// <summary>
    /// Retrieves a list of parking signs based on the provided parameters.
    /// </summary>
    /// <param name="PageNumber">The page number for pagination.</param>
    /// <param name="MaximumRows">The maximum number of rows to retrieve per page.</param>
    /// <param name="SortField">The field to sort the results by.</param>
    /// <param name="Direction">The sort direction (ascending or descending).</param>
    /// <param name="filters">The filters to apply to the query.</param>
    /// <param name="sFrom">The start date for filtering.</param>
    /// <param name="sTo">The end date for filtering.</param>
    /// <param name="sArea">The area to filter by.</param>
    /// <returns>A ParkingSignList object containing the retrieved parking signs.</returns>
    [WebMethod]
    public static ParkingSignList GetParkingSigns(int PageNumber, int MaximumRows, string SortField,
                                    string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        // Same pipeline again, running the SRCountParkingSigns and SRGetParkingSigns queries on
        // the service.
        ParkingSignList objListaStatus = new ParkingSignList();
        WebDesktopApp.WS_Status.WS_Status2 objWsStatus = new WebDesktopApp.WS_Status.WS_Status2();

        // costruisco la stringa di filtro
        string filter = null;
        // Filter composition: text filters AND area, either one alone, or null when both are
        // missing.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            filter = buildTextFiltert(filters);
            if (sArea != null)
                filter += " AND " + sArea;
        }
        else
            if (sArea != null)
            filter = sArea;

        // costruisco il range di date
        DateTime? dateFrom = new DateTime?();
        // Null or empty date strings keep that end of the range unbounded.
        if (sFrom != null && sFrom.Length > 0)
            dateFrom = getDate(sFrom);

        DateTime? dateTo = new DateTime?();
        if (sTo != null && sTo.Length > 0)
            dateTo = getDate(sTo);

        bool specialSorting = false;
        string sorting = null;

        // A sort that SafeSort rejects is discarded in favour of the StatusTime DESC default.
        if (SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        if (SortField != "")
        {

            // For example, TypeName with "asc" gives "TypeName ASC, StatusTime DESC" and local
            // sorting; any other field keeps server sorting.
            switch (SortField)
            {
                case "TypeName":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true; 
                    break;
                case "StatusDescription":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true;
                    break;
                case "StatusTime":
                    sorting = SortField + " " + Direction.ToUpper();
                    break;
                default:
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    break;
            }

        }
        else
        {
            sorting = "StatusTime DESC";
        }





        // leggo il numero di elementi che verificano la condizione di filtro
        objListaStatus.RowCount = objWsStatus.SRCountDevices(filter, dateFrom, dateTo, "SRCountParkingSigns");

        // From here on, RowCount is the full count unless the local-sort branch caps it.
        DataTable objSRGetDevices = null;

        if (specialSorting)
        {
            // The capped count is what the client pages over in this mode, so pages beyond MAXROWS
            // rows are never requested.
            int rowTo = objListaStatus.RowCount > MAXROWS ? MAXROWS : objListaStatus.RowCount;
            objListaStatus.RowCount = rowTo;
            objSRGetDevices = objWsStatus.SRGetDevices(1, rowTo, filter, null, dateFrom, dateTo, "SRGetParkingSigns");

        }
        else
        {
            // For example, offset 30 with 15 rows per page gives 30 / 15 + 1 = page 3.
            objSRGetDevices = objWsStatus.SRGetDevices(PageNumber / MaximumRows + 1, MaximumRows, filter,
                                sorting, dateFrom, dateTo, "SRGetParkingSigns");

        }


        if (objSRGetDevices != null)
        {

            //Localizzo
            if (specialSorting)
            {
                // Translated TypeName and StatusDescription values are written back into the table
                // so that the DataView sorts by them.
                for (int i = 0; i < objSRGetDevices.Rows.Count; i++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[i];
                    string ParkingSignType = "";
                    string ParkingSignStatus = "";
                    if (drSRGetDevices["TypeName"] != DBNull.Value)
                    {
                        ParkingSignType = drSRGetDevices["TypeName"].ToString().Trim();
                        drSRGetDevices["TypeName"] = LocalizeString(ParkingSignType);
                    }

                    if (drSRGetDevices["StatusDescription"] != DBNull.Value)
                    {
                        ParkingSignStatus = drSRGetDevices["StatusDescription"].ToString().Trim();
                        drSRGetDevices["StatusDescription"] = LocalizeString(ParkingSignStatus);
                    }
                }

                // Local ordering uses the same sort string that was built above.
                DataView dv = new DataView(objSRGetDevices);
                dv.Sort = sorting;



                //add rowid to dataview
                int i2 = 1;
                // Numbers the sorted rows 1, 2, 3 and so on into rowID, which must already be a
                // column in the returned table.
                foreach (DataRowView rowView in dv)
                {

                    rowView["rowID"] = i2;
                    i2++;
                }

                // Offset 30 with 15 rows per page keeps rowIDs 31 to 45.
                int start = PageNumber + 1;
                int end = (PageNumber / MaximumRows + 1) * MaximumRows;

                dv.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();

                int index = 0;
                // Each row in the page slice becomes a ParkingSign, with IDs counted from gen-0
                // within the page.
                foreach (DataRowView rowView in dv)
                {
                    DataRow drSRGetDevices = rowView.Row;
                    objListaStatus.lstParkingSigns.Add(ValorizzaParkingSign(drSRGetDevices, index));

                    index++;
                }


            }
            else
            {
                // Rows arrive already paged and ordered by the service.
                for (int I = 0; I < objSRGetDevices.Rows.Count; I++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[I];
                    objListaStatus.lstParkingSigns.Add(ValorizzaParkingSign(drSRGetDevices, I));
                }
            }




        }

        return objListaStatus;

    }

    /// <summary>
    /// Valorizza i dati di un device
    /// </summary>
    private static ParkingSign ValorizzaParkingSign(DataRow row, int nRec)
    {
        // Same mapping as the other Valorizza methods, producing a ParkingSign.
        string DeviceID = "";
        string Description = "";
        string ExternalCode = "";
        string GUID = "";
        string TypeName = "";
        string StatusDescription = "";


        if (row["DeviceID"] != DBNull.Value) DeviceID = row["DeviceID"].ToString();
        if (row["Description"] != DBNull.Value) Description = row["Description"].ToString().Trim();
        if (row["ExternalCode"] != DBNull.Value) ExternalCode = row["ExternalCode"].ToString();
        if (row["GUID"] != DBNull.Value) GUID = row["GUID"].ToString().Trim();
        if (row["TypeName"] != DBNull.Value) TypeName = row["TypeName"].ToString().Trim();
        if (row["StatusDescription"] != DBNull.Value) StatusDescription = row["StatusDescription"].ToString().Trim();

        // AreaID and Color have no DBNull guard, so both must be present in the row for the casts
        // to succeed.
        ParkingSign objDevice = new ParkingSign()
        {
            ID = "gen-" + nRec.ToString(),
            DeviceID = DeviceID,
            Description = Description,
            ExternalCode = ExternalCode,
            GUID = GUID,
            TypeID = row["TypeID"] != DBNull.Value ? (int?)row["TypeID"] : default(int?),
            TypeName = TypeName,
            StatusID = row["StatusID"] != DBNull.Value ? (int?)row["StatusID"] : default(int?),
            StatusDescription = StatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : default(DateTime?),
            AreaID = (int)(row["AreaID"]),
            Color = (string)(row["Color"])
        };

        return objDevice;

    }

    /// <summary>
    /// Retrieves a list of signal groups based on the provided parameters.
    /// </summary>
    /// <param name="PageNumber">The page number.</param>
    /// <param name="MaximumRows">The maximum number of rows per page.</param>
    /// <param name="SortField">The field to sort the results by.</param>
    /// <param name="Direction">The sort direction.</param>
    /// <param name="filters">The filters to apply to the query.</param>
    /// <param name="sFrom">The start date for filtering.</param>
    /// <param name="sTo">The end date for filtering.</param>
    /// <param name="sArea">The area to filter the results by.</param>
    /// <returns>The list of signal groups.</returns>
    [WebMethod]
    public static SignalGroupList GetSignalGroups(int PageNumber, int MaximumRows, string SortField,
                                    string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        // Same flow for signal groups, running the SRCountSignalGroups and SRGetSignalGroups
        // queries.
        SignalGroupList objListaStatus = new SignalGroupList();
        WebDesktopApp.WS_Status.WS_Status2 objWsStatus = new WebDesktopApp.WS_Status.WS_Status2();

        // costruisco la stringa di filtro
        string filter = null;
        // sArea is cleaned first; its result decides whether and how it joins the text filter.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            filter = buildTextFiltert(filters);
            if (sArea != null)
                filter += " AND " + sArea;
        }
        else
            if (sArea != null)
            filter = sArea;

        // costruisco il range di date
        DateTime? dateFrom = new DateTime?();
        // Each bound is parsed only when a non-empty string was sent; otherwise it stays null.
        if (sFrom != null && sFrom.Length > 0)
            dateFrom = getDate(sFrom);

        DateTime? dateTo = new DateTime?();
        if (sTo != null && sTo.Length > 0)
            dateTo = getDate(sTo);

        bool specialSorting = false;
        string sorting = null;

        // An invalid sort is blanked, which leads to "StatusTime DESC" below.
        if (SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        if (SortField != "")
        {

            // For example, StatusTime with "desc" gives just "StatusTime DESC", with no
            // tiebreaker, and stays server-sorted.
            switch (SortField)
            {
                case "TypeName":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true; 
                    break;
                case "StatusDescription":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true;
                    break;
                case "StatusTime":
                    sorting = SortField + " " + Direction.ToUpper();
                    break;
                default:
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    break;
            }

        }
        else
        {
            sorting = "StatusTime DESC";
        }





        // leggo il numero di elementi che verificano la condizione di filtro
        objListaStatus.RowCount = objWsStatus.SRCountDevices(filter, dateFrom, dateTo, "SRCountSignalGroups");

        // RowCount reflects every matching signal group at this point.
        DataTable objSRGetDevices = null;

        if (specialSorting)
        {
            // Local sorting handles only the first MAXROWS matches, and RowCount is reduced to
            // agree with that.
            int rowTo = objListaStatus.RowCount > MAXROWS ? MAXROWS : objListaStatus.RowCount;
            objListaStatus.RowCount = rowTo;
            objSRGetDevices = objWsStatus.SRGetDevices(1, rowTo, filter, null, dateFrom, dateTo, "SRGetSignalGroups");

        }
        else
        {
            // For example, offset 40 with 20 rows per page requests page 3.
            objSRGetDevices = objWsStatus.SRGetDevices(PageNumber / MaximumRows + 1, MaximumRows, filter,
                                sorting, dateFrom, dateTo, "SRGetSignalGroups");

        }


        if (objSRGetDevices != null)
        {

            //Localizzo
            if (specialSorting)
            {
                // LocalizeString output replaces the stored type and status text before sorting;
                // DBNull cells are skipped.
                for (int i = 0; i < objSRGetDevices.Rows.Count; i++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[i];
                    string SignalGroup = "";
                    string SignalGroupStatus = "";
                    if (drSRGetDevices["TypeName"] != DBNull.Value)
                    {
                        SignalGroup = drSRGetDevices["TypeName"].ToString().Trim();
                        drSRGetDevices["TypeName"] = LocalizeString(SignalGroup);
                    }

                    if (drSRGetDevices["StatusDescription"] != DBNull.Value)
                    {
                        SignalGroupStatus = drSRGetDevices["StatusDescription"].ToString().Trim();
                        drSRGetDevices["StatusDescription"] = LocalizeString(SignalGroupStatus);
                    }
                }

                // The localized rows are sorted in memory, with StatusTime DESC breaking ties.
                DataView dv = new DataView(objSRGetDevices);
                dv.Sort = sorting;



                //add rowid to dataview
                int i2 = 1;
                // Sequential rowID values are assigned in view order for the page filter that
                // follows.
                foreach (DataRowView rowView in dv)
                {

                    rowView["rowID"] = i2;
                    i2++;
                }

                // Offset 40 with 20 rows per page keeps rowIDs 41 to 60.
                int start = PageNumber + 1;
                int end = (PageNumber / MaximumRows + 1) * MaximumRows;

                dv.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();

                int index = 0;
                // Only the filtered, sorted rows are mapped, numbered from 0.
                foreach (DataRowView rowView in dv)
                {
                    DataRow drSRGetDevices = rowView.Row;
                    objListaStatus.lstSignalGroups.Add(ValorizzaSignalGroup(drSRGetDevices, index));

                    index++;
                }


            }
            else
            {
                // Service-sorted page, mapped in the order returned.
                for (int I = 0; I < objSRGetDevices.Rows.Count; I++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[I];
                    objListaStatus.lstSignalGroups.Add(ValorizzaSignalGroup(drSRGetDevices, I));
                }
            }




        }

        return objListaStatus;

    }

    /// <summary>
    /// Valorizza i dati di un device
    /// </summary>
    private static SignalGroup ValorizzaSignalGroup(DataRow row, int nRec)
    {
        // Same text and nullable handling as the other Valorizza methods, producing a SignalGroup.
        string DeviceID = "";
        string Description = "";
        string ExternalCode = "";
        string GUID = "";
        string TypeName = "";
        string StatusDescription = "";


        if (row["DeviceID"] != DBNull.Value) DeviceID = row["DeviceID"].ToString();
        if (row["Description"] != DBNull.Value) Description = row["Description"].ToString().Trim();
        if (row["ExternalCode"] != DBNull.Value) ExternalCode = row["ExternalCode"].ToString();
        if (row["GUID"] != DBNull.Value) GUID = row["GUID"].ToString().Trim();
        if (row["TypeName"] != DBNull.Value) TypeName = row["TypeName"].ToString().Trim();
        if (row["StatusDescription"] != DBNull.Value) StatusDescription = row["StatusDescription"].ToString().Trim();

        // Unlike the sensor and parking mappers, this one reads no Color. AreaID is still cast
        // directly and must not be DBNull.
        SignalGroup objDevice = new SignalGroup()
        {
            ID = "gen-" + nRec.ToString(),
            DeviceID = DeviceID,
            Description = Description,
            ExternalCode = ExternalCode,
            GUID = GUID,
            TypeID = row["TypeID"] != DBNull.Value ? (int?)row["TypeID"] : default(int?),
            TypeName = TypeName,
            StatusID = row["StatusID"] != DBNull.Value ? (int?)row["StatusID"] : default(int?),
            StatusDescription = StatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : default(DateTime?),
            AreaID = (int)(row["AreaID"])
        };

        return objDevice;

    }

    /// <summary>
    /// Retrieves a list of vehicles based on the provided parameters.
    /// </summary>
    /// <param name="PageNumber">The page number.</param>
    /// <param name="MaximumRows">The maximum number of rows per page.</param>
    /// <param name="SortField">The field to sort the results by.</param>
    /// <param name="Direction">The sort direction.</param>
    /// <param name="filters">The filters to apply to the query.</param>
    /// <param name="sFrom">The start date for filtering.</param>
    /// <param name="sTo">The end date for filtering.</param>
    /// <param name="sArea">The area to filter by.</param>
    /// <returns>A list of vehicles.</returns>
    [WebMethod]
    public static VehicleList GetVehicles(int PageNumber, int MaximumRows, string SortField,
                                    string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        // Same flow for vehicles, running the SRCountVehicles and SRGetVehicles queries.
        // ValorizzaVehicle also applies a resource lookup of its own.
        VehicleList objListaStatus = new VehicleList();
        WebDesktopApp.WS_Status.WS_Status2 objWsStatus = new WebDesktopApp.WS_Status.WS_Status2();

        // costruisco la stringa di filtro
        string filter = null;
        // The filter string ANDs the text filters with the cleaned area clause when both are
        // present.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            filter = buildTextFiltert(filters);
            if (sArea != null)
                filter += " AND " + sArea;
        }
        else
            if (sArea != null)
            filter = sArea;

        // costruisco il range di date
        DateTime? dateFrom = new DateTime?();
        // Open-ended ranges are allowed: a missing date string leaves its bound null.
        if (sFrom != null && sFrom.Length > 0)
            dateFrom = getDate(sFrom);

        DateTime? dateTo = new DateTime?();
        if (sTo != null && sTo.Length > 0)
            dateTo = getDate(sTo);

        bool specialSorting = false;
        string sorting = null;

        // A rejected sort falls back to newest StatusTime first.
        if (SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        if (SortField != "")
        {

            // TypeName and StatusDescription switch to local sorting; for example, "TypeName DESC,
            // StatusTime DESC".
            switch (SortField)
            {
                case "TypeName":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true; 
                    break;
                case "StatusDescription":
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    specialSorting = true;
                    break;
                case "StatusTime":
                    sorting = SortField + " " + Direction.ToUpper();
                    break;
                default:
                    sorting = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    break;
            }

        }
        else
        {
            sorting = "StatusTime DESC";
        }





        // leggo il numero di elementi che verificano la condizione di filtro
        objListaStatus.RowCount = objWsStatus.SRCountDevices(filter, dateFrom, dateTo, "SRCountVehicles");

        // RowCount is the full vehicle count until the local-sort branch caps it.
        DataTable objSRGetDevices = null;

        if (specialSorting)
        {
            // The fetch and RowCount are both capped at MAXROWS, so paging covers only the rows
            // loaded here.
            int rowTo = objListaStatus.RowCount > MAXROWS ? MAXROWS : objListaStatus.RowCount;
            objListaStatus.RowCount = rowTo;
            objSRGetDevices = objWsStatus.SRGetDevices(1, rowTo, filter, null, dateFrom, dateTo, "SRGetVehicles");

        }
        else
        {
            // For example, offset 10 with 10 rows per page requests page 2.
            objSRGetDevices = objWsStatus.SRGetDevices(PageNumber / MaximumRows + 1, MaximumRows, filter,
                                sorting, dateFrom, dateTo, "SRGetVehicles");

        }


        if (objSRGetDevices != null)
        {

            //Localizzo
            if (specialSorting)
            {
                // Type and status text is localized in place before sorting. ValorizzaVehicle
                // later performs its own resource lookup on these same cells.
                for (int i = 0; i < objSRGetDevices.Rows.Count; i++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[i];
                    string VehicleType = "";
                    string VehicleStatus = "";
                    if (drSRGetDevices["TypeName"] != DBNull.Value)
                    {
                        VehicleType = drSRGetDevices["TypeName"].ToString().Trim();
                        drSRGetDevices["TypeName"] = LocalizeString(VehicleType);
                    }

                    if (drSRGetDevices["StatusDescription"] != DBNull.Value)
                    {
                        VehicleStatus = drSRGetDevices["StatusDescription"].ToString().Trim();
                        drSRGetDevices["StatusDescription"] = LocalizeString(VehicleStatus);
                    }



                }

                // The in-memory sort runs on the localized text.
                DataView dv = new DataView(objSRGetDevices);
                dv.Sort = sorting;



                //add rowid to dataview
                int i2 = 1;
                // Assigns rowID values 1 to N in sorted order so the page can be cut out by range.
                foreach (DataRowView rowView in dv)
                {

                    rowView["rowID"] = i2;
                    i2++;
                }

                // Offset 10 with 10 rows per page keeps rowIDs 11 to 20.
                int start = PageNumber + 1;
                int end = (PageNumber / MaximumRows + 1) * MaximumRows;

                dv.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();

                int index = 0;
                // Maps the page slice, with IDs restarting at gen-0.
                foreach (DataRowView rowView in dv)
                {
                    DataRow drSRGetDevices = rowView.Row;
                    objListaStatus.lstVehicles.Add(ValorizzaVehicle(drSRGetDevices, index));

                    index++;
                }


            }
            else
            {
                // The service already ordered and paged these rows.
                for (int I = 0; I < objSRGetDevices.Rows.Count; I++)
                {
                    DataRow drSRGetDevices = objSRGetDevices.Rows[I];
                    objListaStatus.lstVehicles.Add(ValorizzaVehicle(drSRGetDevices, I));
                }
            }




        }

        return objListaStatus;

    }

    /// <summary>
    /// Valorizza i dati di un device
    /// </summary>
    private static Vehicle ValorizzaVehicle(DataRow row, int nRec)
    {
        // Reads the same columns as the other Valorizza methods, then translates the status and
        // type text through global resources before building the Vehicle.
        string DeviceID = "";
        string Description = "";
        string ExternalCode = "";
        string GUID = "";
        string TypeName = "";
        string StatusDescription = "";

        if (row["DeviceID"] != DBNull.Value) DeviceID = row["DeviceID"].ToString();
        if (row["Description"] != DBNull.Value) Description = row["Description"].ToString().Trim();
        if (row["ExternalCode"] != DBNull.Value) ExternalCode = row["ExternalCode"].ToString();
        if (row["GUID"] != DBNull.Value) GUID = row["GUID"].ToString().Trim();
        if (row["TypeName"] != DBNull.Value) TypeName = row["TypeName"].ToString().Trim();
        if (row["StatusDescription"] != DBNull.Value) StatusDescription = row["StatusDescription"].ToString().Trim();


        // StatusDescription is looked up in MenuResources. If the lookup throws, including when it
        // returns null so that ToString fails, the empty catch keeps the untranslated text. Empty
        // text is never looked up.
        if (!string.IsNullOrEmpty(StatusDescription))
        {
            try
            {
                StatusDescription = System.Web.HttpContext.GetGlobalResourceObject("MenuResources", StatusDescription).ToString();
            }
            catch
            {

            }
        }

        // TypeName is looked up in DBResources with the same fallback. In the local-sort path,
        // LocalizeString has already rewritten this cell, so the lookup runs on that text and
        // leaves it unchanged when it fails.
        if (!string.IsNullOrEmpty(TypeName))
        {
            try
            {
                TypeName = System.Web.HttpContext.GetGlobalResourceObject("DBResources", TypeName).ToString();
            }
            catch
            {

            }
        }


        // AreaID and Color are cast without a DBNull check, so the row must carry both values.
        // TypeName and StatusDescription hold the resource-translated text where a lookup
        // succeeded.
        Vehicle objDevice = new Vehicle()
        {
            ID = "gen-" + nRec.ToString(),
            DeviceID = DeviceID,
            Description = Description,
            ExternalCode = ExternalCode,
            GUID = GUID,
            TypeID = row["TypeID"] != DBNull.Value ? (int?)row["TypeID"] : default(int?),
            TypeName = TypeName,
            StatusID = row["StatusID"] != DBNull.Value ? (int?)row["StatusID"] : default(int?),
            StatusDescription = StatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : default(DateTime?),
            AreaID = (int)(row["AreaID"]),
            Color = (string)(row["Color"])
        };

        return objDevice;

    }

}

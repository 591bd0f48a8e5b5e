/*
 * Static helpers for an ASP.NET web app: resource-based localization that falls back to the input
 * text, JSON conversion, parsing of WKT coordinates, and detection of the request language. A
 * central path takes grid filter and sort JSON from the client and turns it into Filter and Sorter
 * lists, then into SQL WHERE and ORDER BY fragments. Column names are bracket-quoted with
 * QuoteSqlIdentifier and literals have their quotes doubled with EscapeSqlLiteral. Other helpers
 * build extra grid column definitions from device parameter tables and copy matching row values
 * onto ExpandoObject instances. File requests can be checked against an extension allow-list and
 * allowed root folders, and are answered with 401 when refused.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;

/// <summary>
/// Static and non-generic, so its methods with a this-parameter work as extension methods; it also
/// holds the nested Sorter, Filter, Device and Subsystem types.
/// </summary>
public static class Util
{
    /// <summary>
    /// Runs the action on each element at once, in enumeration order; on a List&lt;T&gt; the
    /// instance method List&lt;T&gt;.ForEach is chosen over this extension.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (T element in source)
            action(element);
    }

    /// <summary>
    /// Only single quotes are escaped, so "it's" becomes "it\'s" for use inside a single-quoted
    /// JavaScript literal; a null input throws.
    /// </summary>
    public static string ToJSString(string unformattedstring)
    {
        return unformattedstring.Replace("'", "\\'");
    }

    /// <summary>
    /// Null or empty input is returned as is; otherwise the global resource under className is
    /// looked up, and the original text is returned whenever no usable translation comes back.
    /// </summary>
    public static string LocalizeString(string originalString, string className)
    {
        string local = originalString;
        if (originalString == null || originalString.Length <= 0)
        {
            return originalString;
        }
        try
        {
            // A missing key makes GetGlobalResourceObject return null, so ToString throws; the
            // catch turns that into "" and the fallback below returns the original text.
            local = HttpContext.GetGlobalResourceObject(className, originalString).ToString();
        }
        catch { local = ""; }

        // An empty translation is handled the same way as a missing one, so callers never get an
        // empty string for non-empty input.
        if (local.Length <= 0)
        {
            return originalString;
        }
        else
        {
            return local;
        }
    }

    /// <summary>
    /// Serializes using the static type T, not the runtime type, and decodes the serializer's UTF-8
    /// output into a string.
    /// </summary>
    public static string ToJSON<T>(this T obj) where T : class
    {
        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
        using (MemoryStream ms = new MemoryStream())
        {
            serializer.WriteObject(ms, obj);
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }

    public static T FromJSON<T>(this T obj, string json) where T : class
    {
        // The JSON text is passed as UTF-16 bytes; DataContractJsonSerializer detects UTF-8 or
        // UTF-16 input itself. The result is a new object, and `as T` yields null if the read
        // object is not a T.
        using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));

            return (serializer.ReadObject(ms) as T);
        }
    }

    /// <summary>
    /// Ordinal, case-insensitive match; an empty toCheck gives index 0 and so returns true, while a
    /// null source throws.
    /// </summary>
    public static bool InsensitiveContains(string source, string toCheck)
    {
        return source.IndexOf(toCheck, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// Looks up the severity key in the SystemSettings resources for the session culture; any
    /// failure or empty result returns the original severity text.
    /// </summary>
    public static string TranslateSeverity(string originalSeverity)
    {
        var translation = originalSeverity;
    
        try
        {
            // If the session has no "Culture" value, new CultureInfo(null) throws; the empty catch
            // leaves translation as the original text.
            translation = HttpContext.GetGlobalResourceObject("SystemSettings", originalSeverity, new CultureInfo(HttpContext.Current.Session["Culture"]?.ToString()))?.ToString();
        }
        catch (Exception ) { }

        translation = string.IsNullOrEmpty(translation) ? originalSeverity : translation;
        return translation;
    }
    /// <summary>
    /// Turns a LINESTRING or POINT WKT string into an array of [x, y] pairs in the configured map
    /// coordinate system; POLYGON input, null or empty gives an empty array.
    /// </summary>
    public static double[][] ConvertCoordinatesToArray(this string wkt)
    {
        if (!string.IsNullOrEmpty(wkt) && !wkt.Contains("POLYGON"))
        {
            // All ")" and the two prefixes are removed, then the text is split on commas:
            // "LINESTRING(10.5 20.25,11 21)" gives "10.5 20.25" and "11 21".
            var coordinates = wkt.Replace("LINESTRING(", "").Replace(")", "").Replace("POINT(", "").Replace(")", "").Split(',');
            var coordinatesArray = new double[coordinates.Length][];
            for (int i = 0; i < coordinates.Length; i++)
            {

                var obj = new double[2];
                // Each pair is split on a single space and parsed with the invariant culture, so
                // the decimal point must be "." whatever the server culture is.
                var coordinate = coordinates[i].Split(' ');
                obj[0] = double.Parse(coordinate[0], CultureInfo.InvariantCulture);
                obj[1] = double.Parse(coordinate[1], CultureInfo.InvariantCulture);

                // Input is taken as EPSG:4326 and projected into the system named by
                // MAP_COORDINATES_SYSTEM in Global.OmniaSettings through OmniaLayer.ConvertPoint.
                coordinatesArray[i] = OmniaLayer.ConvertPoint(OmniaLayer.epsg4326, (string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"], obj);
            }
            return coordinatesArray;
        }

        return new double[0][];

    }

    /// <summary>
    /// Returns the user's language either as an upper-case three-letter ISO code or as a culture
    /// name. It prefers the session "Culture", then the first browser language, and otherwise keeps
    /// the defaults "ENG" or "en-US".
    /// </summary>
    public static string GetCurrentLangForGartatro(HttpContext context, bool getThreeLetterFormat)
    {
        string currentLang = "ENG";
        if (!getThreeLetterFormat)
        {
            currentLang = "en-US";
        }

        try
        {
            if (context.Session["Culture"] != null)
            {
                if (getThreeLetterFormat)
                {
                    // Example: a session culture of "de-DE" gives ThreeLetterISOLanguageName
                    // "deu", returned as "DEU".
                    var cult = new CultureInfo(context.Session["Culture"].ToString());
                    currentLang = cult.ThreeLetterISOLanguageName.ToUpperInvariant();
                }
                else
                {
                    // The session value is returned unchanged; a non-string value makes `as` yield
                    // null.
                    currentLang = context.Session["Culture"] as string;
                }
            }
            else if (context.Request.UserLanguages != null && context.Request.UserLanguages.Count() > 0)
            {
                // A language tag that CultureInfo rejects throws here; the empty catch below keeps
                // the default value already assigned.
                var cult = new CultureInfo(context.Request.UserLanguages[0]);
                if (getThreeLetterFormat)
                {
                    currentLang = cult.ThreeLetterISOLanguageName.ToUpperInvariant();
                }
                else
                {
                    currentLang = cult.Name;
                }
            }
        }
        catch
        {

        }

        return currentLang;
    }

    /// <summary>
    /// Returnez query-ul de update VMS status cu traduceri
    /// </summary>
    /// <returns></returns>
    public static string GetVMSStatusTranslated()
    {
        // Builds one INSERT per VMS status code, so the batch that runs this text must already
        // have created #VmsStatus. Resource texts have their single quotes doubled so that they
        // stay valid SQL literals.
        string stringSql = @"
            INSERT INTO #VmsStatus VALUES (0, '" + EscapeSqlLiteral(HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUp").ToString()) + @"')
            INSERT INTO #VmsStatus VALUES (100, '" + EscapeSqlLiteral(HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusDown").ToString()) + @"')
            INSERT INTO #VmsStatus VALUES (200, '" + EscapeSqlLiteral(HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusNoData").ToString()) + @"')
            INSERT INTO #VmsStatus VALUES (10, '" + EscapeSqlLiteral(HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUpDiagnoKO").ToString()) + @"')
            INSERT INTO #VmsStatus VALUES (20, '" + EscapeSqlLiteral(HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUpDiagnoKODisabling").ToString()) + @"')
            INSERT INTO #VmsStatus VALUES (999, '" + EscapeSqlLiteral(HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUnknown").ToString()) + @"')
        ";

        return stringSql;
    }

    /// <summary>
    /// Returnez query-ul de update VMS status cu traduceri
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, string> GetDictionaryVMSStatusTranslated()
    {

        // Same codes and resource keys as GetVMSStatusTranslated, keyed by the code as a string;
        // no SQL escaping is applied because nothing here is SQL. A missing resource throws.
        return new Dictionary<string, string>()
        {
            { "0", HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUp").ToString() },
            { "100", HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusDown").ToString() },
            { "200", HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusNoData").ToString() },
            { "10", HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUpDiagnoKO").ToString() },
            { "20", HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUpDiagnoKODisabling").ToString() },
            { "999", HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUnknown").ToString() }
        };
    }

    /// <summary>
    /// Generate additional columns
    /// </summary>
    /// <param name="system"></param>
    /// <param name="code"></param>
    /// <returns></returns>
    public static string GetAditionalDeviceColumns(string system, string code)
    {

        // Returns JSON-like column definition fragments for a grid, built from the device's
        // parameter fields plus the system-specific extra fields below.
        WS_Status2 pWsStatus = new WS_Status2();

        // An unknown code gives an empty device name, which is passed unchanged to
        // GetObjectParametersFields.
        string deviceName = GetDeviceName(code);
        string cols = "";
        DataTable dtParametersConfigurationTemplate = pWsStatus.GetObjectParametersFields(deviceName);
        string typecol = "";
        if (dtParametersConfigurationTemplate != null)
        {

            foreach (DataRow dr in dtParametersConfigurationTemplate.Rows)
            {
                // The stored type name "bool" is rewritten to "boolean"; every other type name is
                // used as it is.
                typecol = (dr["TypeName"]?.ToString() == "bool") ? "boolean" : dr["TypeName"]?.ToString();
                // Each fragment starts with a comma so that it can be appended directly after
                // existing entries of a column array; with no rows the result is "".
                cols += "\r\n                    ," +
                          "{\r\n" +
                "                        \"Name\": \"" + dr["ParameterKey"].ToString() + "\"," +
                "  \r\n" +
                "                        \"Type\": \"" + typecol + "\"," +
                "\r\n" +
                "                        \"Text\": \"" + HttpContext.GetGlobalResourceObject("SystemOverviewLabel", dr["ParameterLabel"].ToString())?.ToString() + "\",\r\n" +
                "                        \"Width\": 150" +
                "\r\n" +
                "                    }\r\n" +
                "                    ";
            }
        }

        // Only CET/Controllers and ENV/Quality add more columns; every other combination returns
        // just the parameter columns.
        switch (system)
        {
            case "CET":

                if (code == "Controllers")
                {
                    // For CET controllers, status fields are added as well, using the same
                    // Name/Type/Text/Width shape as the parameter columns.
                    DataTable dtControllersStatusConfiguration = pWsStatus.GetMoreObjectStatusFields("Controller");
                    if (dtControllersStatusConfiguration != null)
                    {
                        foreach (DataRow dr in dtControllersStatusConfiguration.Rows)
                        {
                            typecol = (dr["TypeName"]?.ToString() == "bool") ? "boolean" : dr["TypeName"]?.ToString();
                            cols += "\r\n" +
                                      "                                ," +
                                      "{\r\n" +
                            "                                    \"Name\": \"" + dr["ParameterKey"].ToString() + "\"," +
                            "  \r\n" +
                            "                                    \"Type\": \"" + typecol + "\"," +
                            "\r\n" +
                            "                                    \"Text\": \"" + HttpContext.GetGlobalResourceObject("SystemOverviewLabel", dr["ParameterLabel"].ToString())?.ToString() + "\",\r\n" +
                            "                                    \"Width\": 150" +
                            "\r\n" +
                            "                                }\r\n" +
                            "                                ";
                        }
                    }
                }
                break;
            case "ENV":
                if (code == "Quality")
                {
                    WS_Configuration pWsConfig = new WS_Configuration();
                    DataTable EnvironmentMiasures = pWsConfig.GetAvailablesEnviromentMeasures(-1, null, null);
                    if (EnvironmentMiasures != null)
                    {
                        foreach (var item in EnvironmentMiasures.Rows)
                        {
                            // Environment measure columns are always typed "string" with width
                            // 140, and their header text comes from the EnvironmentMeasures
                            // resources keyed by the measure name.
                            string colName = ((DataRow)item)["Name"].ToString();
                            cols += "\r\n" +
                           "                                ," +
                           "{\r\n" +
                           "                                    \"Name\": \"" + colName + "\"," +
                           "  \r\n" +
                           "                                    \"Type\": \"string\"," +
                           "\r\n" +
                        "                                    \"Text\": \"" + HttpContext.GetGlobalResourceObject("EnvironmentMeasures", colName)?.ToString() + "\",\r\n" +
                           "                                    \"Width\": 140" +
                           "\r\n" +
                           "                                }\r\n" +
                           "                                ";
                        }
                    }
                }
                break;
        }
        return cols;
    }

    /// <summary>
    /// Returnez numele device-ului care trebuie cautat in Typology
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    public static string GetDeviceName(string code)
    {
        // Maps a plural grid code to the device name used in typology lookups; any other code
        // returns "".
        string deviceName = "";
        switch (code)
        {
            case "Controllers":
                deviceName = "Controller";
                break;
            case "DetectionUnits":
                deviceName = "DetectionUnit";
                break;

            case "Detectors":
                deviceName = "Detector";
                break;

            case "Cameras":
                deviceName = "Camera";
                break;
                
            case "Vbid":
                deviceName = "VbidUnit";
                break;

            case "Vms":
                deviceName = " VariableMessageSign";
                break;

            case "Quality":
                deviceName = " EnvironmentSensor";
                break;
            case "Vehicle":
                deviceName = " Vehicle";
                break;
        }

        return deviceName;
    }

    /// <summary>
    /// Populez controllerul cu cate o colana noua
    /// </summary>
    /// <param name="dtParam">configurare controller</param>
    /// <param name="dtStatusParam">status controller</param>
    /// <param name="row">rand din grid, pt a extrage vaoarea</param>
    /// <param name="paramKey">campul cu vaoare id din parametrii</param>
    /// <param name="obj">controllerul</param>
    /// <returns></returns>
    public static object SetValueAditionalDeviceColumns(DataTable dtParam, DataTable dtStatusParam, DataRow row, string paramKey, dynamic obj)
    {
        // Copies values from a grid row onto obj, one property per parameter row named by
        // dtParam[paramKey]. dtParam must not be null, and obj must be an ExpandoObject at runtime
        // for the AddProperty call to bind.
        foreach (DataRow dr in dtParam.Rows)
        {
            string columnName = dr[paramKey].ToString();
          
            if (!row.Table.Columns.Contains(columnName))
            {
                // When the row has no column with the exact key, the same name with "1" appended
                // is tried: "Speed" falls back to "Speed1". The property keeps the unsuffixed
                // name.
                columnName += "1";
            }

            if (row.Table.Columns.Contains(columnName))
            {
                Util.AddProperty(obj, dr[paramKey].ToString(), row[columnName].ToString());
            }
        }

        // Status parameters are optional. Because they are applied after dtParam, a status key
        // equal to a configuration key overwrites that value.
        if (dtStatusParam != null)
        {
            foreach (DataRow dr in dtStatusParam.Rows)
            {
                string columnName = dr[paramKey].ToString();
                if (!row.Table.Columns.Contains(columnName))
                {
                    columnName += "1";
                }
                if (row.Table.Columns.Contains(columnName))
                {
                    Util.AddProperty(obj, dr[paramKey].ToString(), row[columnName].ToString());

                }
            }
        }
        return obj;
    }
    private static void AddProperty(ExpandoObject expando, string propertyName, object propertyValue)
    {
        // ExpandoObject supports IDictionary so we can extend it like this
        var expandoDict = expando as IDictionary<string, object>;
        // Setting an existing key replaces its value instead of throwing as Add would, so repeated
        // keys keep the last value written.
        if (expandoDict.ContainsKey(propertyName))
            expandoDict[propertyName] = propertyValue;
        else
            expandoDict.Add(propertyName, propertyValue);
    }

    /// <summary>
    /// Returnez o clasa de tip Filter pt ce filtrare se vor aplica
    /// </summary>
    /// <param name="stringFilter"></param>
    /// <returns></returns>
    public static List<Filter> GetFilterConditions(string stringFilter)
    {
        // Parses a JSON array of {property, type, operator, value} objects into Filter objects;
        // null or empty input gives an empty list.
        List<Filter> lstFilters = new List<Filter>();
        if (!string.IsNullOrEmpty(stringFilter))
        {
            var filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
            for (int i = 0; i < filters.Count; i++)
            {
                bool isSetOfFilter = false; //sa nu aplic fitre nesetate in interfata 
                string columnField = filters[i]["property"].Value;
                var Filter = new Filter();
                
                // Only the types string, numeric, date, boolean and list are kept; entries of any
                // other type are dropped.
                switch ((string)filters[i]["type"].Value)
                {
                    case "string":
                        Filter.FieldContentType = Filter.FieldType.Text;
                        isSetOfFilter = true;//filtrele se aplica aici
                        break;
                    case "numeric":
                        Filter.FieldContentType = Filter.FieldType.Numeric;
                        isSetOfFilter = true;//filtrele se aplica aici
                        break;
                    case "date":
                        Filter.FieldContentType = Filter.FieldType.DateTime;
                        isSetOfFilter = true;//filtrele se aplica aici
                        break;
                    case "boolean":
                        Filter.FieldContentType = Filter.FieldType.Boolean;//filtrele se aplica aici
                        isSetOfFilter = true;
                        break;
                    case "list":
                        Filter.FieldContentType = Filter.FieldType.List; //filtrele se aplica aici
                        isSetOfFilter = true;
                        break;
                }

                if (isSetOfFilter)
                {
                    // eq maps to EQUALS, in to IN, lt to BEFORE and gt to AFTER; every other
                    // operator becomes CONTAINS. Example:
                    // {"type":"string","operator":"like","value":"abc"} gives a Text CONTAINS
                    // filter on "abc".
                    switch ((string)filters[i]["operator"].Value)
                    {
                        case "eq":
                            Filter.Op = Filter.OperationEnum.EQUALS;
                            isSetOfFilter = true;
                            break;
                         case "in":
                            Filter.Op = Filter.OperationEnum.IN;
                            isSetOfFilter = true;
                            break;
                        case "lt":
                            Filter.Op = Filter.OperationEnum.BEFORE;
                            break;
                        case "gt":
                            Filter.Op = Filter.OperationEnum.AFTER;
                            break;
                        default:
                            Filter.Op = Filter.OperationEnum.CONTAINS;
                            break;
                    }

                    Filter.Field = columnField;
                    // For non-IN operators the plain JValue content (string, number, bool or date)
                    // is stored. For IN, the JSON token itself is kept so that GetWhereString can
                    // enumerate it as an array.
                    Filter.Value = (Filter.Op != Filter.OperationEnum.IN) ? filters[i]["value"].Value : filters[i]["value"]; //iau direct string daca nu e metoda IN altfel direct value
                    lstFilters.Add(Filter);
                }
            }
        }

        return lstFilters;
    }
    /// <summary>
    /// Returnez o clasa de tip Sorter pt ordonare
    /// </summary>
    /// <param name="stringSort"></param>
    /// <returns></returns>
    public static List<Sorter> GetSortConditions(string stringSort)
    {
        List<Sorter> lstSorters = new List<Sorter>();
        // Parses a JSON array of {property, direction}; a null string gives an empty list.
        if (stringSort != null)
        {
                var filters = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);


                for (int i = 0; i < filters.Count; i++)
                {
                    var Sorter = new Sorter();
                    string columnField = filters[i]["property"].Value;
                    string directionField = filters[i]["direction"].Value;

                    // The comparison is case-sensitive. A direction other than "ASC" or "DESC"
                    // leaves Op at its default, which is ASC.
                    if (directionField.Equals("ASC"))
                    {
                        Sorter.Op = Sorter.OperationEnum.ASC;
                    }
                    if (directionField.Equals("DESC"))
                    {
                        Sorter.Op = Sorter.OperationEnum.DESC;
                    }
                    Sorter.Field = columnField;
                    // Entries with an empty property name are skipped.
                    if (!columnField.Equals(""))
                    {
                        lstSorters.Add(Sorter);
                    }
                }
        }
        return lstSorters;
    }

    /// <summary>
    /// Returnez string pt oderby
    /// </summary>
    /// <param name="sSorters"></param>
    /// <returns></returns>
    public static string GetOrderString(List<Sorter> sSorters)
    {
        // Builds the column list for ORDER BY without the keyword; an empty list gives "".
        string orderby = "";
        for (int i = 0; i < sSorters.Count; i++)
        {
            if (orderby == "")
            {
                switch (sSorters[i].Op)
                {
                    case Sorter.OperationEnum.ASC:
                        // ASC writes no keyword and leaves a trailing space: Name ASC then Date
                        // DESC gives "[Name] , [Date] DESC".
                        orderby = string.Format("{0} {1}", QuoteSqlIdentifier(sSorters[i].Field), "");
                        break;
                    case Sorter.OperationEnum.DESC:
                        orderby = string.Format("{0} {1}", QuoteSqlIdentifier(sSorters[i].Field), "DESC");
                        break;
                }
            }
            else
            {
                switch (sSorters[i].Op)
                {
                    case Sorter.OperationEnum.ASC:
                        orderby += string.Format(", {0} {1}", QuoteSqlIdentifier(sSorters[i].Field), "");
                        break;
                    case Sorter.OperationEnum.DESC:
                        orderby += string.Format(", {0} {1}", QuoteSqlIdentifier(sSorters[i].Field), "DESC");
                        break;
                }
            }
        }
        return orderby;
    }
    /// <summary>
    /// Returnez string pt where folosind filtrele primite
    /// </summary>
    /// <param name="sFilters"></param>
    /// <returns></returns>
    public static string GetWhereString(List<Filter> sFilters)
    {
        // Builds WHERE conditions without the keyword, joined with AND, with every field name
        // bracket-quoted.
        string where = "";

        // Each clause starts with " AND "; after the loop the first five characters are removed,
        // so a single Text CONTAINS filter on Name with "abc" gives "[Name] like '%abc%' ".
        for (int i = 0; i < sFilters.Count; i++)
        {
            string field = QuoteSqlIdentifier(sFilters[i].Field);
            switch (sFilters[i].FieldContentType)
            {
                case Filter.FieldType.Text:
                    // CONTAINS becomes a LIKE with % on both sides, and every other operator
                    // becomes equality. The value has its single quotes doubled.
                    if (sFilters[i].Op == Filter.OperationEnum.CONTAINS)
                        where += string.Format(" AND {0} like '%{1}%' ", field, EscapeSqlLiteral(sFilters[i].Value));
                    else
                        where += string.Format(" AND {0} = '{1}' ", field, EscapeSqlLiteral(sFilters[i].Value));
                    break;
                case Filter.FieldType.Numeric:
                    // The value is parsed as a decimal and written back with the invariant
                    // culture, so only a number reaches the SQL, e.g. "12.5" stays 12.5.
                    // Non-numeric text throws, and CONTAINS or IN add no clause.
                    string numericValue = Convert.ToDecimal(sFilters[i].Value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    if (sFilters[i].Op == Filter.OperationEnum.EQUALS)
                        where += string.Format(" AND {0} = {1} ", field, numericValue);
                    else if (sFilters[i].Op == Filter.OperationEnum.BEFORE)
                        where += string.Format(" AND {0} < {1} ", field, numericValue);
                    else if (sFilters[i].Op == Filter.OperationEnum.AFTER)
                        where += string.Format(" AND {0} > {1} ", field, numericValue);
                    break;
               case Filter.FieldType.DateTime:
                   var dateValue = new DateTime();
                   // String values are parsed with the current thread culture; only the date part
                   // is used, and it is written as 'YYYY-MM-DD hh:mm:ss'.
                   dateValue = Convert.ToDateTime(sFilters[i].Value);
                   // EQUALS matches the whole day from 00:00:00 to 23:59:59. BEFORE means earlier
                   // than that day's start and AFTER means later than its end.
                   if (sFilters[i].Op == Filter.OperationEnum.EQUALS)
                        where += string.Format(" AND ({0} >= {1}", field, "'" + dateValue.Year.ToString() + "-" + dateValue.Month.ToString().PadLeft(2, '0') + "-" + dateValue.Day.ToString().PadLeft(2, '0') + " 00:00:00'") +
                            string.Format(" AND {0} <= {1})", field, "'" + dateValue.Year.ToString() + "-" + dateValue.Month.ToString().PadLeft(2, '0') + "-" + dateValue.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                    else if (sFilters[i].Op == Filter.OperationEnum.BEFORE)
                        where += string.Format(" AND {0} < {1} ", field, "'" + dateValue.Year.ToString() + "-" + dateValue.Month.ToString().PadLeft(2, '0') + "-" + dateValue.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                    else if (sFilters[i].Op == Filter.OperationEnum.AFTER)
                        where += string.Format(" AND {0} > {1} ", field, "'" + dateValue.Year.ToString() + "-" + dateValue.Month.ToString().PadLeft(2, '0') + "-" + dateValue.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                    break;
               case Filter.FieldType.Boolean:
                   var dateBool = Convert.ToBoolean(sFilters[i].Value);
                   // Only EQUALS and CONTAINS add a clause. The bool is written as the bit
                   // literal 1 or 0.
                   if (sFilters[i].Op == Filter.OperationEnum.EQUALS || sFilters[i].Op == Filter.OperationEnum.CONTAINS)
                       where += string.Format(" AND {0} = {1} ", field, dateBool ? 1 : 0);
                   break;
               case Filter.FieldType.List:

                   // List filters add a clause only for IN, whose value is the JSON array kept by
                   // GetFilterConditions.
                   if (sFilters[i].Op == Filter.OperationEnum.IN)
                    {
                        var Where = sFilters[i].Field;
                        // For Acknowledged and Blocked, a clause is added only when exactly one
                        // value is selected; with both or none selected the field is not
                        // restricted.
                        if (Where.Equals("Acknowledged") || Where.Equals("Blocked"))
                        {
                            //I need to convert the JArray to List<string> so I can compare it to other List using Linq
                            IList<string> activeButtons = JArray.FromObject(sFilters[i].Value).ToList().Select(x => string.Format("'{0}'", x)).ToArray();

                            if (activeButtons.Count() == 1)
                            {
                                // The quotes added just above are stripped again, and the single
                                // value is escaped and compared with equality.
                                var statusForBoolean = activeButtons[0].Replace("'", "");
                                where += string.Format(" AND {0} = '{1}'", field, EscapeSqlLiteral(statusForBoolean));
                            }

                        }
                        else
                        {

                            where += string.Format(" AND {0} IN({1})", field,
                                                   string.Join(",", JArray.FromObject(sFilters[i].Value).ToList().Select(x => string.Format("'{0}'", EscapeSqlLiteral(x)))));
                        }

                        // For the Object field, translated object labels are replaced with their
                        // untranslated names. The Unknown label replacement below applies to every
                        // IN list filter. Both replacements run over the whole string built so
                        // far, not only over this clause.
                        if (sFilters[i].Field == "Object")
                        {
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "controller") + "'", "'controller'");
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "Detection Unit") + "'", "'Detection Unit'");
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "roadside unit") + "'", "'roadside unit'");
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "camera") + "'", "'camera'");
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "vbid") + "'", "'vbid'");
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "vms") + "'", "'vms'");
                            where = where.Replace("'" + TranslateString("SystemObjectLabel", "environment sensor") + "'", "'environment sensor'");
                        }

                        where = where.Replace("'" + TranslateString("MenuResources", "SOLabelUnknown") + "'", "'Unknown'");
                    }

                   break;
            }

        }
        where = where.Length > 0 ? where.Remove(0, 5) : "";
        return where;
    }

    /// <summary>
    /// Doubles single quotes so that the value can sit inside a quoted SQL literal: "O'Brien"
    /// becomes "O''Brien". A null value gives null, which string.Format renders as empty.
    /// </summary>
    private static string EscapeSqlLiteral(object value)
    {
        return value?.ToString().Replace("'", "''");
    }

    /// <summary>
    /// Splits on "." and wraps each trimmed part in brackets after removing any brackets already
    /// there, doubling inner "]". Examples: "dbo.[Name]" gives "[dbo].[Name]", "a]b" gives
    /// "[a]]b]", and null gives "[]".
    /// </summary>
    private static string QuoteSqlIdentifier(string name)
    {
        return string.Join(".", (name ?? "").Split('.').Select(p => "[" + p.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
    }

    /// <summary>
    /// Works like LocalizeString but with the Detector resource class; originalString must not be
    /// null, since its Length is read before the try.
    /// </summary>
    public static string LocalizeDetector(string originalString)
    {
        string local = originalString;
        if (originalString.Length <= 0)
        {
            return originalString;
        }
        try
        {
            local = HttpContext.GetGlobalResourceObject("Detector", originalString).ToString();
        }
        catch { local = ""; }

        if (local.Length <= 0)
        {
            return originalString;
        }
        else
        {
            return local;
        }
    }

    /// <summary>
    /// Reads the local resources of DeviceStatusViewer.ascx in the given culture and falls back to
    /// the original text on a missing key, an empty result or an invalid culture name.
    /// </summary>
    public static string LocalizeString(string originalString, string culture, int fake)
    {
        string local = originalString;
        if (originalString.Length <= 0)
        {
            return originalString;
        }
        try
        {
            local = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString, new System.Globalization.CultureInfo(culture)).ToString();
        }
        catch { local = ""; }

        if (local.Length <= 0)
        {
            return originalString;
        }
        else
        {
            return local;
        }
    }

    /// <summary>
    /// Generic global-resource lookup with fallback to the key itself. GetWhereString relies on
    /// that fallback: without a resource, a label is replaced with the same text.
    /// </summary>
    public static string TranslateString(string resourcesName, string originalString)
    {
        string local = originalString;
        if (originalString.Length <= 0)
        {
            return originalString;
        }
        try
        {
            local = HttpContext.GetGlobalResourceObject(resourcesName, originalString).ToString();
        }
        catch { local = ""; }

        if (local.Length <= 0)
        {
            return originalString;
        }
        else
        {
            return local;
        }
    }

    /// <summary>
    /// Allows the file only if its name ends with one of the listed extensions and its mapped path
    /// lies under an allowed root; otherwise a 401 is sent.
    /// </summary>
    public static bool CheckViolation(HttpContext context, string filename)
    {
        bool isok = false;

        // Suffix checks are case-sensitive, so "app.JS" is refused; ".zip" is the only extension
        // compared without regard to case.
        if (filename.EndsWith(".js defer"))
        {
            isok = true;
        }

        if (filename.EndsWith(".js"))
        {
            isok = true;
        }
        if (filename.EndsWith(".svg"))
        {
            isok = true;
        }
        if (filename.EndsWith(".css"))
        {
            isok = true;
        }
        if (filename.EndsWith(".png"))
        {
            isok = true;
        }
        if (filename.EndsWith(".pdf"))
        {
            isok = true;
        }
        if (filename.EndsWith(".xls"))
        {
            isok = true;
        }
        if (filename.EndsWith(".xlsx"))
        {
            isok = true;
        }
        if (filename.EndsWith(".docx"))
        {
            isok = true;
        }
        if (filename.EndsWith(".RTD"))
        {
            isok = true;
        }
        if (filename.EndsWith(".zip", StringComparison.InvariantCultureIgnoreCase))
        {
            isok = true;
        }

        // The virtual name is mapped to a physical path before the extension result is used, so
        // MapPath runs for refused names too.
        string fullpath = context.Server.MapPath(filename);

        if (isok)
        {
            // The folder check runs only when the extension passed, and its result alone decides
            // the outcome.
            isok = CheckPath(context, fullpath);
        }

        if (!isok)
        {
            ReturnUnauthorized(context);
        }

        return isok;

    }

    /// <summary>
    /// Replaces any headers and content already buffered with a plain-text 401 "Unauthorized" body.
    /// </summary>
    public static void ReturnUnauthorized(HttpContext context)
    {
        context.Response.ClearHeaders();
        context.Response.ClearContent();
        context.Response.Status = "401 Unauthorized";
        context.Response.StatusCode = 401;
        context.Response.StatusDescription = "Unauthorized";
        context.Response.ContentType = "text/plain";
        context.Response.Write(context.Response.StatusDescription);
        // Response.End stops further processing of the request after the 401 body is written.
        context.Response.End();
    }

    /// <summary>
    /// Accepts the path when it contains the mapped application root, the sibling WebData folder,
    /// or the JS framework root; it is a substring test, not a prefix test.
    /// </summary>
    public static bool CheckPath(HttpContext context, string path)
    {
        if (path.Contains(context.Server.MapPath("~"))) // An initial directory asuming that's for security reasons
        {
            return true;
        }
        if (path.Contains(context.Server.MapPath("~/../WebData"))) // An initial directory asuming that's for security reasons
        {
            return true;
        }
        // When JSFrameworkRoot is not set, this maps "~/", which is the application root again.
        if (path.Contains(context.Server.MapPath("~/" + Util.GetJSFrameworkRoot())))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the JSFrameworkRoot app setting, or an empty string when it is missing, empty, or
    /// the configuration cannot be read.
    /// </summary>
    public static string GetJSFrameworkRoot()
    {
        string jsFrameworkUrl = String.Empty;
        try 
        { 
        if(!String.IsNullOrEmpty(ConfigurationManager.AppSettings["JSFrameworkRoot"]))
        {
            jsFrameworkUrl = ConfigurationManager.AppSettings["JSFrameworkRoot"];
        }
        } 
        catch {} 
        
        return jsFrameworkUrl;
    }
    /// <summary>
    /// One sort entry from GetSortConditions, read by GetOrderString.
    /// </summary>
    public class Sorter
    {
        public string Field { get; set; }
        public OperationEnum Op { get; set; }

        /// <summary>
        /// ASC is value 0 and so is the default Op of a new Sorter.
        /// </summary>
        public enum OperationEnum
        {
            ASC,
            DESC
        }
    }

    /// <summary>
    /// One filter entry built by GetFilterConditions and turned into SQL by GetWhereString.
    /// </summary>
    public class Filter
    {
        public string Field { get; set; }
        public FieldType FieldContentType { get; set; }
        public OperationEnum Op { get; set; }
        /// <summary>
        /// Holds a primitive for single-value operators and the JSON array token for IN.
        /// </summary>
        public object Value { get; set; }
        public Filter()
        {

        }
        /// <summary>
        /// Numbering starts at 1, so a default FieldType of 0 matches no case in GetWhereString and
        /// adds no clause.
        /// </summary>
        public enum FieldType
        {
            Text = 1,
            Numeric = 2,
            DateTime = 3,
            Boolean = 4,
            List = 5
        }

        /// <summary>
        /// CONTAINS is value 0, the default, and is also what GetFilterConditions uses for
        /// unrecognised operators.
        /// </summary>
        public enum OperationEnum
        {
            CONTAINS,
            EQUALS,
            BEFORE,
            AFTER,
            IN
        }

    }

    public class Device
    {
        /// <summary>
        /// Member names match the device names produced by GetDeviceName, apart from the leading
        /// space that some of those strings carry.
        /// </summary>
        public enum DeviceName
        {
            Controller,
            DetectionUnit,
            RoadsideUnit,
            Detector,
            Camera,
            VbidUnit,
            VariableMessageSign,
            EnvironmentSensor,
            LprUnit,
            ParkingHouse,
            ParkingSign,
            Tunnel,
            Vehicle
        }
        /// <summary>
        /// Members carry explicit numbers, so adding or reordering members leaves the existing
        /// values unchanged.
        /// </summary>
        public enum DeviceType
        {
            CONTROLLER = 3,
            DETECTION_UNIT = 12,
            CAMERA = 16,
            VMS = 15,
            ENVIRONMENT_SENSORS = 23,
            LPR = 24,

            PATH = 37
        }
    }
    public class Subsystem
    {
        /// <summary>
        /// Explicit values starting at 1, so default(SubsystemType) equals none of the named
        /// members.
        /// </summary>
        public enum SubsystemType
        {
            Genetec_5_8 = 1,
            Genetec_5_10 = 2,
            Milestone = 3,
            Torranix = 4
        }
    }
}

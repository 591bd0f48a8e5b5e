/*
 * Serves the page that lists controller command requests. Page_Load redirects users without the
 * COMMANDOVERVIEW access right, builds a border layout with two client panels and hooks PreRender,
 * which on the first request emits a permission flag and the page scripts. The rest of the work is
 * done by static WebMethods that client script calls. RefreshGrid pulls all requests from the
 * diagnostic web service, merges rows that share a RequestID into one row with concatenated
 * parameters, localizes them and asks the service for each request's live status. The other
 * methods return one request's events, revoke commands, hide requests and decide whether a command
 * can be restored, reading rights, the current user and the culture from Session.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;

public partial class CommandsOverview : OMNIAPage
{
    #region COMPONENT AREA

    #endregion

    #region EVENT HANDLER

    /// <summary>
    /// The rights check comes first: Response.Redirect(string) ends the response, so the layout
    /// setup below only runs for permitted users.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!OmniaUserRights.GetRightsFromSession(Session).UserCanAccess("COMMANDOVERVIEW"))
        {
            // A UIVersion of 2 picks notAllowedPage.aspx and anything else picks notAllowed.aspx;
            // a missing setting converts to 0, while a non-numeric one throws.
            bool isNewFramew = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]) == 2;
            Response.Redirect("notAllowed" + (isNewFramew ? "Page" : "") + ".aspx?page=CommandsOverview");
        }

        // The handler is attached on every load, but it only emits scripts when the request is not
        // a postback.
        PreRender += CommandsOverview_PreRender;

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.Layout.RenderAnyWay = true;

        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("EventsPanelId", "EventsPanel"));
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// The inline contextMenuPermissions flag is registered before the localization script and the
    /// page script, both served by JavaScriptHandler.ashx.
    /// </summary>
    private void CommandsOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)Master);
            master.RegisterClientScriptResourceInHeader(getContextMenuPermissions(), false);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nCommandsOverview.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=CommandsOverview.js");
        }
    }

    #endregion

    #region PUBLIC METHOD

    public override string GetPageAccessFunctionCode()
    {
        return "COMMANDOVERVIEW_ACCESS";
    }

    /// <summary>
    /// Builds an inline script that declares the global contextMenuPermissions, which is true only
    /// when the user holds the edit right for COMMANDOVERVIEW.
    /// </summary>
    private string getContextMenuPermissions()
    {
        string code = string.Empty;

        if (!OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("COMMANDOVERVIEW"))
        {
            code += " var contextMenuPermissions = false; ";
        }
        else
        {
            code += " var contextMenuPermissions = true; ";
        }
        return code;
    }

    /// <summary>
    /// Linear scan comparing column 9 (RequestID in the table RefreshGrid builds) as an int;
    /// returns the first matching row index, or -1 when the table is null or has no match.
    /// </summary>
    private static int searchRequestInArray(DataTable Array, int code)
    {
        if (Array != null)
        {
            int index = -1;
            for (int i = 0; i < Array.Rows.Count; i++)
            {
                if (Convert.ToInt32(Array.Rows[i][9]) == code)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        return -1;
    }

    /// <summary>
    /// Creates a new service proxy on every call and returns the first column of the result only
    /// when exactly one row comes back; no rows or several rows give -1.
    /// </summary>
    [WebMethod]
    public static int getCommandStatus(int req)
    {
        int stato = -1;
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();
        DataTable list = ws.GetControllerRequestStates(req);
        if (list != null && list.Rows.Count == 1) stato = Convert.ToInt32(list.Rows[0][0]);

        return stato;
    }   

    /// <summary>
    /// A null value counts as smaller than any date, for example (null, 5 Jan) gives 5 Jan, two
    /// nulls give null, and equal dates return b.
    /// </summary>
    public static DateTime? MaxDate(DateTime? a, DateTime? b)
    {
        if (!a.HasValue && b.HasValue)
        {
            return b;
        }
        if (a.HasValue && !b.HasValue)
        {
            return a;
        }
        if (!a.HasValue && !b.HasValue)
        {
            return null;
        }

        if (a > b)
        {
            return a;
        }
        else
        {
            return b;
        }
    }

    /// <summary>
    /// Return null if date is invalid.
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static DateTime? TryParse(string text)
    {
        // Parses with the current thread culture.
        DateTime date;
        if (DateTime.TryParse(text, out date))
        {
            return date;
        }
        return null;
    }

    /// <summary>
    /// Localize a statusType, if the file or key doesn't exist return the default string.
    /// </summary>
    /// <param name="originalString"></param>
    /// <returns></returns>
    protected static string LocalizeString(string originalString)
    {
        // originalString must not be null, because its Length is read. Any lookup failure, such as
        // a missing Culture in Session or a missing resource, yields an empty string, which then
        // falls back to the original text.
        string localizedString = originalString;
        if (originalString.Length > 0)
        {
            try
            {
                localizedString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString, new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
            }
            catch
            {
                localizedString = "";
            }

            if (localizedString.Length <= 0) localizedString = originalString;
        }
        return localizedString;
    }

    /// <summary>
    /// Returns one 7-slot array per event: status time, StatusName localized through the
    /// CommandStatus set (null when DBNull), controller status and working mode localized through
    /// the DeviceStatusViewer resources, then plan, Source and Custom. DBNull text fields become
    /// empty strings, and a null table yields an empty array.
    /// </summary>
    [WebMethod]
    public static object[] RefreshGridCommandEvents(int RequestId)
    {
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();

        DataTable dt = ws.GetControllerRequestEvents(RequestId);

        System.Collections.ArrayList Result = new System.Collections.ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                string sControllerStatus = "";
                string sWorkingMode = "";
                string plan = "";
                string sStatusTime = "";
                DateTime? statusTime = default(DateTime?);
                String Source = string.Empty, Custom = string.Empty;

                if (row["ControllerStatus"] != DBNull.Value)
                    sControllerStatus = row["ControllerStatus"].ToString();

                if (row["WorkingMode"] != DBNull.Value)
                    sWorkingMode = row["WorkingMode"].ToString();

                if (row["Plan"] != DBNull.Value)
                    plan = row["Plan"].ToString();

                if (row["StatusTime"] != DBNull.Value)
                    statusTime = (DateTime)row["StatusTime"];

                if (row["Source"] != DBNull.Value)
                    Source = row["Source"].ToString();

                if (row["Custom"] != DBNull.Value)
                    Custom = row["Custom"].ToString();

                object[] obj = new object[] {
					statusTime,
					(row["StatusName"] != DBNull.Value ? Util.LocalizeString(row["StatusName"].ToString(),"CommandStatus") : null),
                    LocalizeString(sControllerStatus),
                    LocalizeString(sWorkingMode),
					plan,
                    Source,
                    Custom
                };
                Result.Add(obj);
            }
        }

        // ArrayList.ToArray with typeof(object[]) produces an object[][], which array covariance
        // allows to be returned as object[].
        object[][] res = Result.ToArray(typeof(object[])) as object[][];

        return res;
    }


    #endregion

    #region STATIC METHODS

    /// <summary>
    /// Works in three passes: flatten the service rows into 14-slot arrays, merge arrays that share
    /// a RequestID into a DataTable, then project each merged row into a 15-slot array that adds
    /// the live status.
    /// </summary>
    [WebMethod]
    public static object[] RefreshGrid()
    {
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();

        DataTable dt = ws.GetControllerRequests();

        System.Collections.ArrayList Result = new System.Collections.ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The positions are fixed and the later passes read them by index: 9 is RequestID,
                // 11 ParameterName, 12 Parameter and 13 GroupId.
                object[] obj = new object[14];
                //Code
                obj[0] = dt.Rows[i]["Code"].ToString();
                //Description 
                obj[1] = dt.Rows[i]["Description"].ToString();
                //Command Description 
                obj[2] = dt.Rows[i]["CommandDescription"].ToString();
                //Status 
                obj[3] = dt.Rows[i]["Status"].ToString();
                //User 
                obj[4] = dt.Rows[i]["User"].ToString();
                //Info 
                obj[5] = dt.Rows[i]["Notes"].ToString();
                //Request Time 
                obj[6] = (DateTime)dt.Rows[i]["RequestTime"];
                //Start Time 
                obj[7] = null;
                // StartTime and EndTime stay null when DBNull, but the RequestTime cast requires a
                // non-null value.
                if (dt.Rows[i]["StartTime"] != DBNull.Value) obj[7] = (DateTime)dt.Rows[i]["StartTime"];
                // End Time 
                obj[8] = null;
                if (dt.Rows[i]["EndTime"] != DBNull.Value) obj[8] = (DateTime)dt.Rows[i]["EndTime"];
                // RequestID 
                obj[9] = dt.Rows[i]["RequestID"].ToString();
                // CanRestored 
                obj[10] = dt.Rows[i]["CanRestored"].ToString();
                // Parameter 
                obj[11] = dt.Rows[i]["ParameterName"].ToString();
                // ParameterNotTraslated 
                obj[12] = dt.Rows[i]["Parameter"].ToString();
                // GroupId 
                obj[13] = dt.Rows[i]["GroupId"].ToString();
                Result.Add(obj);
            }
        }
        object[][] DataResult = Result.ToArray(typeof(object[])) as object[][];

        //PRIMA GUARDO TUTTE LE RIGHE DEL DATATABLE CHE NON CONTENGONO INFORMAZIONI SUl PARAMETRO (quindi le possibilmente più comandi con lo stesso id in una unica riga)
        //ARRAYGRUPPO 1

        DataTable data = new DataTable();

        // Define the columns of the table.
        data.Columns.Add("Code");
        data.Columns.Add("Description");
        data.Columns.Add("CommandDescription");
        data.Columns.Add("Status");
        data.Columns.Add("User");
        data.Columns.Add("Notes");
        data.Columns.Add("RequestTime", Type.GetType("System.DateTime"));
        data.Columns.Add("StartTime", Type.GetType("System.DateTime"));
        data.Columns.Add("EndTime", Type.GetType("System.DateTime"));
        // Column order matters: RequestID must stay at index 9 for searchRequestInArray, and
        // Parameter and ParameterNotTraslated at 11 and 12 for the merge branch.
        data.Columns.Add("RequestID");
        data.Columns.Add("CanRestored");
        data.Columns.Add("Parameter");
        data.Columns.Add("ParameterNotTraslated");
        data.Columns.Add("GroupId");

        // Example: two service rows for RequestID 7 with parameters (Mode, ON) and (Delay, 5). The
        // first adds a row with "Mode : ON", and the second finds index 0 and appends, giving
        // "Mode : ON | Delay : 5". All other columns keep the first row's values.
        for (int i = 0; i < DataResult.Length; i++)
        {
            int recordIndexFinded = searchRequestInArray(data, Convert.ToInt32(DataResult[i][9]));
            string ParameterName = DataResult[i][11].ToString(), ParameterVal = DataResult[i][12].ToString(),
                paramString = string.Empty, paramStringNotTranslated = string.Empty;
            // If either the name or the value is empty, the parameter string stays empty, yet a
            // merged row still gets the " | " separator, for example "Mode : ON | ".
            if (!string.IsNullOrEmpty(ParameterName) && !string.IsNullOrEmpty(ParameterVal))
            {
                paramString = Util.LocalizeString(DataResult[i][11].ToString(), "UserCommandsPanel") + " : " + Util.LocalizeString(DataResult[i][12].ToString(), "UserCommandsPanel");
                paramStringNotTranslated = DataResult[i][11].ToString() + " : " + DataResult[i][12].ToString();
            }
            if (recordIndexFinded == -1)
            {
                data.Rows.Add(new object[] { 
                    DataResult[i][0],
                    DataResult[i][1],
                    DataResult[i][2],
                    DataResult[i][3],
                    DataResult[i][4],
                    DataResult[i][5],
                    DataResult[i][6],
                    DataResult[i][7],
                    DataResult[i][8],
                    DataResult[i][9],
                    DataResult[i][10],
                    paramString,
                    paramStringNotTranslated,
                    DataResult[i][13]
                });
            }
            else
            {
                DataRow row = data.Rows[recordIndexFinded];
                row[11] = row[11]?.ToString() + " | " + paramString;
                row = data.Rows[recordIndexFinded];
                row[12] = row[12]?.ToString() + " | " + paramStringNotTranslated; ;
            }
        }

        //Aggiungo il get command status in modo da rileggere lo stato dal diagnostic (esclusivo di questa parte)
        object[][] DataResultForGroup = new object[data.Rows.Count][];
        // The output layout differs from the input: the description and status are localized only
        // here, after merging on raw values, slot 13 now holds the live status and GroupId moves
        // to slot 14. Client code indexes these positions.
        for (int i = 0; i < data.Rows.Count; i++)
        {
            object[] obj = new object[15];
            obj[0] = data.Rows[i][0];
            obj[1] = data.Rows[i][1];
            obj[2] = Util.LocalizeString(data.Rows[i][2].ToString(), "UserCommandsPanel");
            obj[3] = Util.LocalizeString(data.Rows[i][3].ToString(), "CommandStatus");
            obj[4] = data.Rows[i][4];
            obj[5] = data.Rows[i][5];
            obj[6] = data.Rows[i][6];
            obj[7] = data.Rows[i][7];
            obj[8] = data.Rows[i][8];
            obj[9] = data.Rows[i][9];
            obj[10] = data.Rows[i][10];
            obj[11] = data.Rows[i][11];
            obj[12] = data.Rows[i][12];
            // Makes one service call per merged request, so N rows cost N extra round trips.
            obj[13] = getCommandStatus(Convert.ToInt32(data.Rows[i][9]));
            obj[14] = data.Rows[i][13];
            DataResultForGroup[i] = obj;
        }
        object[] res = DataResultForGroup;

        return res;
    }

    [WebMethod]
    public static string RevokeCommand(int[] requestIdList, bool hasGroup)
    {
        // The result starts as the localized send-error text and is replaced only on confirmed
        // success.
        string result = System.Web.HttpContext.GetGlobalResourceObject("MenuResources", "CommandSendError").ToString().Trim();
        // Any exception, including a missing currentUser in Session or a failed service call,
        // leaves the error text as the result.
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient wsCommon = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

            if (!string.IsNullOrEmpty(currUser._strAuthenticationToken))
            {
                if (wsCommon.RequestControllerCommandRevoke(requestIdList, hasGroup, currUser._strAuthenticationToken))
                    result = "[done]" + System.Web.HttpContext.GetGlobalResourceObject("MenuResources", "CommandSendSuccess").ToString().Trim();
            }
        }
        catch { }
        return result;
    }

    [WebMethod]
    public static string GetRequestsByGroupId(string groupId)
    {
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();
        // Session must hold currentUser here, because this method has no try/catch.
        WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

        string[] requests = new string[] { };

        // Returns "[]" when the token or groupId is empty. Otherwise it keeps rows whose GroupId
        // equals the parsed groupId and serializes their RequestIDs as strings, for example "12"
        // gives ["101","102"]. A non-numeric groupId makes int.Parse throw.
        if (!string.IsNullOrEmpty(currUser._strAuthenticationToken) && !string.IsNullOrEmpty(groupId))
            requests = ws.GetRequestsByGroupId(groupId).AsEnumerable().Where(x => x.Field<int>("GroupId") == int.Parse(groupId)).Select(x => x.Field<int>("RequestID").ToString()).ToArray();

        return Newtonsoft.Json.JsonConvert.SerializeObject(requests);
    }

    [WebMethod]
    public static bool SetCORequest(int RequestId)
    {
        // Requires only the access right, not the edit right, and returns false without calling
        // the service when it is missing.
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCanAccess("COMMANDOVERVIEW")) return false;
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();
        return ws.SetRequestVisibility(RequestId);
    }

    [WebMethod]
    public static bool SetCORequestByGroup(int GroupId)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCanAccess("COMMANDOVERVIEW")) return false;
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 ws = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();
        return ws.SetRequestVisibilityByGroup(GroupId);
    }

    /// <summary>
    /// An empty string means no date; any other text goes through DateTime.Parse, which throws on
    /// invalid input.
    /// </summary>
    [WebMethod]
    public static bool IsRestorable(string sStartTime, string sEndTime, bool CanRestored, string ParameterNotTraslated)
    {
        bool bReturn = false;
        DateTime? dtStarTime = default(DateTime?);
        DateTime? dtEndTime = default(DateTime?);

        if (sStartTime == "")
            dtStarTime = default(DateTime?);
        else
            dtStarTime = DateTime.Parse(sStartTime);
        if (sEndTime == "")
            dtEndTime = default(DateTime?);
        else
            dtEndTime = DateTime.Parse(sEndTime);

        // Nothing is restorable unless CanRestored is true.
        if (CanRestored)
        {
            DateTime dtCurrentTime = DateTime.Now;

            // With both dates present, only the end time is compared with now, for example an end
            // time one hour from now gives true. If either date is missing, the result depends on
            // the parameter text containing "ACTIVE" or "Active", which must then be non-null.
            if (dtStarTime != null && dtEndTime != null)
            {
                if (dtEndTime > dtCurrentTime)//NOW è il momento attuale ed è compreso nel periodo corrente
                    bReturn = true;
            }
            else if (ParameterNotTraslated.Contains("ACTIVE") || ParameterNotTraslated.Contains("Active"))
                bReturn = true;
        }

        return bReturn;
    }

    #endregion
}

/*
 * Shows a table of traffic-device events on the client. It also writes the client's configuration
 * and user rights into the page as script variables. When the page loads, the control reads its
 * script from disk and adds it inline, then sends out the user's rights. During PreRender it adds
 * refresh periods, priority and intersection-view flags, and helper script references to the
 * header. The static methods marked ExtendedUserControlScript ask WS_Status2 for event rows, for
 * the current user or for one intersection, with optional date bounds and a row limit from
 * configuration. They pass the table to GetLocalizedEvents, which turns each row into an
 * 11-element array. To do this it splits the "|||"-separated fields according to event type and
 * object type, and translates pieces through resource files tied to the session culture.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Access;
using System.Data;
using System.Globalization;
using System.Configuration;
using System.Diagnostics;
using System.Web.UI.WebControls;

/// <summary>
/// EventViewer Control.
/// </summary>
public partial class Controls_EventViewer : OmniaWebControl
{
    /// <summary>
    /// Used together with DisablePriorityTable during PreRender to decide what the client variable
    /// _IsIntersectionView holds.
    /// </summary>
    private bool _bIsIntersectionView;

    public bool IsIntersectionView
    {
        get { return _bIsIntersectionView; }
        set { _bIsIntersectionView = value; }
    }

    /// <summary>
    /// Takes effect only when IsIntersectionView is true; it then writes _IsIntersectionView as
    /// false.
    /// </summary>
    private bool _bDisablePriorityTable;

    public bool DisablePriorityTable
    {
        get { return _bDisablePriorityTable; }
        set { _bDisablePriorityTable = value; }
    }

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // PreRender is hooked here so that the header variables are written after the host page
        // has had time to set IsIntersectionView and DisablePriorityTable.
        PreRender += new EventHandler(Controls_EventViewer_PreRender);
        // The script file is read from disk on every request and added as inline startup code.
        // Server.MapPath resolves "Scripts/EventViewer.js" against the path of the current
        // request.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "EventViewerInclude", File.ReadAllText(Server.MapPath("Scripts/EventViewer.js")), true);

        // Rights go out on every request, postbacks too, as the script above that reads them.
        GetUserRights();
    }

    /// <summary>
    /// Handles the PreRender event of the Controls_EventViewer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    void Controls_EventViewer_PreRender(object sender, EventArgs e)
    {
        // The refresh and expiry periods are added to the header before the flags set below.
        LoadConfiguredParameters();

        OMNIAPage currentPage = (OMNIAPage)Page;
        
        // Priority reports are turned on only when the setting exists and equals "true", in any
        // letter case. A missing setting or any other value writes false.
        if (ConfigurationManager.AppSettings["PriorityReportsEnabled"] != null)
        {
            if (ConfigurationManager.AppSettings["PriorityReportsEnabled"].ToLower() == "true")
                currentPage.RegisterClientScriptResourceInHeader("var _enablePriority = true;", false);
            else
                currentPage.RegisterClientScriptResourceInHeader("var _enablePriority = false;", false);
        }
        else
        {
            currentPage.RegisterClientScriptResourceInHeader("var _enablePriority = false;", false);
        }

        // Three outcomes. Outside intersection view, the code writes intersectionId = null and
        // _IsIntersectionView = false. In intersection view with the priority table disabled, it
        // writes false. In intersection view otherwise, it writes true. In intersection view no
        // intersectionId variable is written here.
        if (!_bIsIntersectionView)
        {
            currentPage.RegisterClientScriptResourceInHeader("var intersectionId = null;", false);
            currentPage.RegisterClientScriptResourceInHeader("var _IsIntersectionView = false;", false);
        }
        else
        {
            if (_bDisablePriorityTable)
            {
                currentPage.RegisterClientScriptResourceInHeader("var _IsIntersectionView = false;", false);
            }
            else
            {
                currentPage.RegisterClientScriptResourceInHeader("var _IsIntersectionView = true;", false);
            }
        }

        // These calls pass script URLs, including handler URLs with a fileId query, rather than
        // inline code, so they use the one-argument overload.
        currentPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
        currentPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Hashtable.js");
        currentPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventViewer.js");
        currentPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js");
        currentPage.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSite.js");
    }

    #region LoadConfiguredParameters
    /// <summary>
    /// Calls the configuration service three times on every render. It writes each value as a
    /// numeric JavaScript global: priority message expiry goes into PT_EXPIRE_TIMEOUT_CONST, the
    /// priority refresh into PT_TASKS_REFRESH_PERIOD, and GetEventTableRefreshValue into
    /// ET_TASKS_REFRESH_PERIOD.
    /// </summary>
    private void LoadConfiguredParameters()
    {
        WebDesktopApp.WS_Configuration.WS_Configuration configurationManager = new WebDesktopApp.WS_Configuration.WS_Configuration();

        int eventExpireTimeout = configurationManager.GetEventTableRefreshValue();
        int ptableRefreshValue = configurationManager.GetPriorityRefreshValue();
        int priorityMessagesExpirePeriod = configurationManager.GetPriorityMessagesExpirePeriod();

        OMNIAPage currentPage = (OMNIAPage)Page;     
        currentPage.RegisterClientScriptResourceInHeader("var PT_EXPIRE_TIMEOUT_CONST = " + priorityMessagesExpirePeriod.ToString() + ";", false);
        currentPage.RegisterClientScriptResourceInHeader("var PT_TASKS_REFRESH_PERIOD = " + ptableRefreshValue.ToString() + ";", false);
        currentPage.RegisterClientScriptResourceInHeader("var ET_TASKS_REFRESH_PERIOD = " + eventExpireTimeout.ToString() + ";", false);
    }
    #endregion LoadConfiguredParameters

    /// <summary>
    /// Gets the events from user.
    /// </summary>
    /// <param name="sFrom">From.</param>
    /// <param name="sTo">To.</param>
    /// <param name="sObjectList">The object list.</param>
    /// <returns></returns>
    [ExtendedUserControlScript()]
    public static object[][] GetEventsFromUser(string sFrom, string sTo, string sObjectList)
    {
        // Needs a User object stored in the session under "currentUser"; its _iUserID chooses
        // whose events are returned.
        User currentUser = (User)HttpContext.Current.Session["currentUser"];

        WS_Status2 webserviceStatus = new WS_Status2();

        DateTime? fromDate = null;
        // A null or empty string means no lower bound, and null is passed on. A string that cannot
        // be parsed also becomes null through GetDateFromString, so it too removes the bound.
        if (sFrom != null && sFrom.Length > 0)
        {
            fromDate = GetDateFromString(sFrom);
        }

        DateTime? toDate = null;
        if (sTo != null && sTo.Length > 0)
        {
            toDate = GetDateFromString(sTo);
        }
        int? maxNumeberOfRows = null;
        WebDesktopApp.WS_Configuration.WS_Configuration configurationManager = new WebDesktopApp.WS_Configuration.WS_Configuration();

        // The row limit is read from configuration on every call and passed to the service
        // together with the date range.
        maxNumeberOfRows = configurationManager.GetEventTableMaxRowsNumber();

        DataTable tbl = webserviceStatus.ETGetEventsFromUser(currentUser._iUserID, fromDate, toDate, sObjectList, maxNumeberOfRows);

        ArrayList eventContainer = new ArrayList();

        // A null table from the service gives an empty array, not an error.
        if (tbl != null)
            eventContainer = GetLocalizedEvents(tbl);

        // Each item in the list is an object[] row, so ToArray with typeof(object[]) can be cast
        // straight to object[][].
        return (object[][])eventContainer.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Gets the events from intersection.
    /// </summary>
    /// <param name="intersectionId">The intersection id.</param>
    /// <param name="sFrom">From.</param>
    /// <param name="sTo">To.</param>
    /// <returns></returns>
    [ExtendedUserControlScript()]
    public static object[][] GetEventsFromIntersection(int intersectionId, string sFrom, string sTo, string sObjectList)
    {
        // Works the same way as GetEventsFromUser, but events are chosen by intersection ID
        // instead of by the session user, so no session user is needed.
        ArrayList eventContainer = new ArrayList();
        WS_Status2 webserviceStatus = new WS_Status2();

        WebDesktopApp.WS_Configuration.WS_Configuration configurationManager = new WebDesktopApp.WS_Configuration.WS_Configuration();
        int? maxNumeberOfRows = null;
        maxNumeberOfRows = configurationManager.GetEventTableMaxRowsNumber();
        DateTime? fromDate = null;
        if (sFrom != null && sFrom.Length > 0)
        {
            fromDate = GetDateFromString(sFrom);
        }

        DateTime? toDate = null;
        if (sTo != null && sTo.Length > 0)
        {
            toDate = GetDateFromString(sTo);
        }

        // The intersection ID, the optional date bounds, the object list and the configured row
        // limit all go to the service unchanged.
        DataTable tbl = webserviceStatus.ETGetEventsFromIntersection(intersectionId, fromDate, toDate, sObjectList, maxNumeberOfRows);
        if (tbl != null)
            eventContainer = GetLocalizedEvents(tbl);

        return (object[][])eventContainer.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Gets the localized events.
    /// </summary>
    /// <param name="tbl">The TBL.</param>
    /// <returns></returns>
    public static ArrayList GetLocalizedEvents(DataTable tbl)
    {
        // Builds one output row per table row, in table order. The whole loop sits inside a single
        // try, so the first exception stops processing; rows already built are still returned, and
        // the error is logged.
        ArrayList eventContainer = new ArrayList();
        try
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                DataRow eventRow = tbl.Rows[i];

                string sEventTypeCode = "";
                int iEventTypeCode = 0;
                if (eventRow["EventType"] != DBNull.Value)
                {
                    sEventTypeCode = eventRow["EventType"].ToString();
                    // The cast needs EventType to be stored as int. When EventType is DBNull, the
                    // code stays 0, which matches no description case, so the raw EventDescription
                    // is kept.
                    iEventTypeCode = (int)eventRow["EventType"];
                }

                string sEventUser = "";
                if (eventRow["EventUser"] != DBNull.Value)
                {
                    sEventUser = eventRow["EventUser"].ToString();
                }
                string sEventObject = "";
                string sObject = "";

                int iObject = 0;
                if (eventRow["ObjectID"] != DBNull.Value)
                {
                    try
                    {
                        // ObjectID 1 is shown as a controller, 2 as a roadside unit and every
                        // other integer as a detector. A value that is not numeric leaves both the
                        // object label and the object code blank.
                        iObject = int.Parse(eventRow["ObjectID"].ToString());
                        switch (iObject)
                        {
                            case 1:
                                sObject = LocalizeString("controller");
                                break;
                            case 2:
                                sObject = LocalizeString("roadsideunit");
                                break;
                            default:
                                sObject = LocalizeString("detector");
                                break;
                        }

                        sEventObject = eventRow["ObjectID"].ToString();
                    }
                    catch
                    {
                        sObject = "";
                        sEventObject = "";
                    }
                }

                string sObjectCode = "";
                string sIntersectionCode = "";
                if (eventRow["Code"] != DBNull.Value)
                {
                    // Only for event type 3 on object 3, Code holds two parts joined by "|||". For
                    // example, "A|||B" gives the code "A - B" and remembers "A" as the
                    // intersection code. If the first part is empty, the result starts with " -
                    // B". A value without the separator throws on splitCodes[1] and ends the loop
                    // through the outer catch.
                    if (iEventTypeCode == 3 && iObject == 3)
                    {
                        string[] splitCodes = eventRow["Code"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);

                        if (splitCodes[0] != "")
                        {
                            sObjectCode = splitCodes[0];
                            sIntersectionCode = sObjectCode;
                        }

                        if (splitCodes[1] != "")
                        {
                            sObjectCode += " - " + splitCodes[1];
                        }
                    }
                    else
                    {
                        sObjectCode = eventRow["Code"].ToString();
                    }
                }
                string sObjectDescription = "";
                if (eventRow["ObjectDescription"] != DBNull.Value)
                {
                    // For the same type and object, ObjectDescription has four "|||" parts, and
                    // the text starts with the intersection code from Code. For example,
                    // "D1|||Name|||Loop|||X" with intersection code "A" gives "A - D1 'Name'
                    // (translated Loop) X". Empty parts are skipped.
                    if (iEventTypeCode == 3 && iObject == 3)
                    {
                        string[] splitCodes = eventRow["ObjectDescription"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);
                        sObjectDescription = sIntersectionCode;
                        if (splitCodes[0] != "")
                        {
                            sObjectDescription += " - " + splitCodes[0];
                        }

                        if (splitCodes[1] != "")
                        {
                            sObjectDescription += " '" + splitCodes[1] + "'";
                        }

                        if (splitCodes[2] != "")
                        {
                            sObjectDescription += " (" + LocalizeDetector(splitCodes[2]) + ")";
                        }

                        if (splitCodes[3] != "")
                        {
                            sObjectDescription += " " + splitCodes[3];
                        }
                    }
                    else
                    {
                        sObjectDescription = eventRow["ObjectDescription"].ToString();
                    }
                }

                string sEventNote = "";
                if (eventRow["EventNote"] != DBNull.Value)
                {
                    sEventNote = eventRow["EventNote"].ToString();
                }

                // Black is used when the row has no color.
                string sColor = "#000000";
                if (eventRow["Color"] != DBNull.Value)
                {
                    sColor = eventRow["Color"].ToString();
                }

                string sDescrizione = "";
                if (eventRow["EventDescription"] != DBNull.Value)
                {
                    // The raw description is the default. Event types outside 3 to 8 keep it, and
                    // so do rows whose EventType is DBNull.
                    sDescrizione = eventRow["EventDescription"].ToString();

                    switch (iEventTypeCode)
                    {
                        case 3:
                            switch (iObject)
                            {
                                case 1:
                                    // For controller events of type 3, part 0 is translated, part
                                    // 1 is translated and added after ", ", and part 4 is added in
                                    // parentheses. Parts 2 and 3 are added only when part 2 is
                                    // neither empty nor "0". For example, "A|||B|||7|||8|||X"
                                    // gives "A, B (X), 7 - 8" after translation. Five parts are
                                    // needed.
                                    string[] downloadParams = eventRow["EventDescription"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);
                                    sDescrizione = LocalizeString(downloadParams[0]);
                                    if (downloadParams[1] != "")
                                    {
                                        sDescrizione += ", " + LocalizeString(downloadParams[1]);
                                    }
                                    if (downloadParams[4] != "")
                                    {
                                        sDescrizione += " (" + downloadParams[4] + ")";
                                    }

                                    if (downloadParams[2] != "" && downloadParams[2] != "0")
                                    {
                                        if (downloadParams[3] != "")
                                        {
                                            sDescrizione += ", " + downloadParams[2] + " - " + downloadParams[3];
                                        }
                                        else
                                        {
                                            sDescrizione += ", " + downloadParams[2];
                                        }
                                    }
                                    break;
                                case 2:
                                    //ControllerReset|||Controller Reset|||RESTART|||Controller Restart@09:40 CEST|||0
                                    string[] genscheduledDescriptionParams = eventRow["EventDescription"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);
                                    string strControllerFirmware = "";
                                    // The length checks make parts 4 and 5 optional. Part 1 is
                                    // looked up with the "restart_" prefix. A non-empty part 5
                                    // adds an untranslated "Last Restart: " label and " @"
                                    // followed by that part.
                                    if (genscheduledDescriptionParams.Length > 4 && !string.IsNullOrEmpty(genscheduledDescriptionParams[4]))
                                    {
                                        strControllerFirmware = (" - " + genscheduledDescriptionParams[4]);
                                    }
                                    if (genscheduledDescriptionParams.Length > 5 && !string.IsNullOrEmpty(genscheduledDescriptionParams[5]))
                                    {
                                        sDescrizione = LocalizeString(genscheduledDescriptionParams[0]) + " - " + "Last Restart: " + LocalizeString(genscheduledDescriptionParams[1], "restart_") + strControllerFirmware + " @" + genscheduledDescriptionParams[5];
                                    }
                                    else
                                    {
                                        sDescrizione = LocalizeString(genscheduledDescriptionParams[0]) + " - " + LocalizeString(genscheduledDescriptionParams[1], "restart_") + strControllerFirmware;
                                    }
                                    break;
                                default:
                                    // With an empty prefix this is a plain lookup of the whole
                                    // description. A missing key gives back the description
                                    // unchanged.
                                    sDescrizione = LocalizeString(eventRow["EventDescription"].ToString(), "");
                                    break;
                            }
                            break;
                        case 4:
                        case 6:
                            // Types 4 and 6 need at least six parts. Part 1 is an ISO time shown
                            // in the current culture with " -> " after it; it is dropped if it
                            // does not parse. Then come part 2 and, if present, " - " with part 3.
                            string[] requestParams = eventRow["EventDescription"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);
                            sDescrizione = "";

                            if (requestParams[1] != "")
                            {
                                DateTime? dtRequestDate = GetDateFromISOString(requestParams[1]);
                                if (dtRequestDate.HasValue)
                                {
                                    sDescrizione = dtRequestDate.Value.ToString(CultureInfo.CurrentCulture) + " -> ";
                                }
                            }

                            sDescrizione += requestParams[2];
                            if (requestParams[3] != "")
                            {
                                sDescrizione += " - " + requestParams[3];
                            }

                            if (requestParams[4] != "")
                            {
                                try
                                {
                                    // Part 4 adds minutes only when it is an integer of 0 or more.
                                    // For example, "15" adds " (15min)", while "-1" or text that
                                    // is not a number adds nothing.
                                    if (int.Parse(requestParams[4]) > -1)
                                    {
                                        sDescrizione += " (" + requestParams[4] + "min)";
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Only the exact value "0" counts as KO; any other value, including an
                            // empty one, shows OK.
                            sDescrizione += requestParams[5] == "0" ? " : KO" : " : OK";
                            break;
                        case 5:
                            // Type 5 needs five parts. Part 1 is an optional ISO time, part 2 a
                            // translated event type, part 3 a translated operating mode added
                            // after ", ", and part 4 the KO/OK flag.
                            string[] schControllerDescriptionParams = eventRow["EventDescription"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);
                            sDescrizione = "";

                            if (schControllerDescriptionParams[1] != "")
                            {
                                DateTime? dtRequestDate = GetDateFromISOString(schControllerDescriptionParams[1]);
                                if (dtRequestDate.HasValue)
                                {
                                    sDescrizione = dtRequestDate.Value.ToString(CultureInfo.CurrentCulture) + " -> ";
                                }
                            }
                            // A part that is empty gives back an empty string from the lookup and
                            // adds nothing.
                            string strRealizeEventType = LocalizeString(schControllerDescriptionParams[2], "");
                            if (strRealizeEventType != "")
                                sDescrizione += strRealizeEventType;

                            string strOperatingMode = LocalizeString(schControllerDescriptionParams[3], "");
                            if (strOperatingMode != "")
                                sDescrizione += ", " + strOperatingMode;

                            sDescrizione += schControllerDescriptionParams[4] == "0" ? " : KO" : " : OK";
                            break;
                        case 7:
                        case 8:
                            //Controller Special Request|||03/05/2011 10:01:18 CEST||| NO_SPECIAL_REQUEST |||0
                            string[] genScheduledSpecialDescriptionParams = eventRow["EventDescription"].ToString().Split(new string[] { "|||" }, StringSplitOptions.None);

                            sDescrizione = "";

                            if (genScheduledSpecialDescriptionParams[1] != "")
                            {
                                DateTime? dtRequestDate = GetDateFromISOString(genScheduledSpecialDescriptionParams[1]);
                                if (dtRequestDate.HasValue)
                                {
                                    sDescrizione = dtRequestDate.Value.ToString(CultureInfo.CurrentCulture) + " -> ";
                                }
                            }

                            // The request token is matched exactly and is not trimmed, so a token
                            // with spaces around it matches no case and adds an empty string
                            // before the KO/OK flag.
                            sDescrizione += LocalizeSpecialRequest(genScheduledSpecialDescriptionParams[2]);

                            sDescrizione += genScheduledSpecialDescriptionParams[3] == "0" ? " : KO" : " : OK";
                            break;
                        default:
                            break;
                    }
                }

                // Eleven fields in a fixed order that the client reads by position. The "gen-" ID
                // comes from the row index, so it is unique only within one response. The
                // EventTime cast throws on DBNull, which ends the loop.
                object[] tmp = new object[] {
                        "gen-" + i.ToString(), //EventId
                        (DateTime)eventRow["EventTime"],//EventTime
                        sEventTypeCode,         //EventType
                        sEventUser,             //EventUser
                        sEventObject,           //ObjectType
                        sObject,                //Object
                        sObjectCode,            //Code
                        sObjectDescription,     //ObjectDescription
                        sDescrizione,           //EventDescription
                        sEventNote,             //Note
                        sColor                  //Color
                    };

                eventContainer.Add(tmp);
            }
        }
        catch (Exception ex)
        {
            new StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
            // Only the exception message is logged; the caller still gets the rows built before
            // the failure.
            Logger.Error("GetEventsFromIntersection Localize, ex: " + ex.Message);
        }
        return eventContainer;
    }

    /// <summary>
    /// Localizes the detector.
    /// </summary>
    /// <param name="originalString">The original string.</param>
    /// <returns></returns>
    protected static string LocalizeDetector(string originalString)
    {
        // Looks the value up in the global "Detector" resources. A missing key, where ToString is
        // called on null and throws, or an empty translation both give back the original text, and
        // so does empty input.
        string localString = originalString;

        if (originalString.Length <= 0)
        {
            return originalString;
        }

        try
        {
            localString = HttpContext.GetGlobalResourceObject("Detector", originalString).ToString();
        }
        catch
        {
            localString = "";
        }

        if (localString.Length <= 0)
        {
            return originalString;
        }

        return localString;
    }

    /// <summary>
    /// Localizes the string.
    /// </summary>
    /// <param name="originalString">The original string.</param>
    /// <returns></returns>
    protected static string LocalizeString(string originalString)
    {
        // Uses the local resources of ~/Controls/DeviceStatusViewer.ascx in the culture stored in
        // the session under "Culture". If the session has no culture, the culture is invalid or
        // the key is missing, the original text is returned.
        string localString = originalString;

        if (originalString.Length <= 0)
        {
            return originalString;
        }

        try
        {
            localString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
        }
        catch
        {
            localString = "";
        }

        if (localString.Length <= 0)
        {
            return originalString;
        }

        return localString;
    }

    protected static string LocalizeString(string originalString, string prefix)
    {
        // The lookup key is prefix + value, but a miss gives back the value without the prefix.
        // For example, ("Controller Reset", "restart_") looks up "restart_Controller Reset" and,
        // if that key is missing, returns "Controller Reset".
        string key = (prefix + originalString);

        if (key.Length <= 0)
        {
            return "";
        }

        try
        {
            key = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", key, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
        }
        catch
        {
            key = "";
        }

        if (key.Length <= 0)
        {
            return originalString;
        }

        return key;
    }

    /// <summary>
    /// Localizes the special request.
    /// </summary>
    /// <param name="sDescrizione">The s descrizione.</param>
    /// <returns></returns>
    protected static string LocalizeSpecialRequest(string sDescrizione)
    {
        // Turns a request token into text from the global EventResources file. The match is exact
        // and case-sensitive, and any unlisted token gives an empty string. A listed key missing
        // from the resources throws on ToString.
        string result = "";
        switch (sDescrizione)
        {
            case "FIX_OFF":
                result = HttpContext.GetGlobalResourceObject("EventResources", "ReqDeviceType_TLC_FIX_OFF").ToString();
                break;
            case "FIX_ON":
                result = HttpContext.GetGlobalResourceObject("EventResources", "ReqDeviceType_TLC_FIX_ON").ToString();
                break;
            case "RESTART":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt0").ToString();
                break;
            case "OnControlled - Local Mode":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpModeLocal").ToString();
                break;
            case "OnControlled - Centralized Mode":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpModeCentralized").ToString();
                break;
            case "Dark":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt3On").ToString();
                break;
            case "DARK_OFF":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt3Off").ToString();
                break;
            case "Flash":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt4On").ToString();
                break;
            case "FLASH_OFF":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcStatusExt4Off").ToString();
                break;
            case "OnIsolated Mode":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode3").ToString();
                break;
            case "OnLinked Mode":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode2").ToString();
                break;
            case "OnTraffic based":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpModeTraffic").ToString();
                break;
            case "OnCoordinated Mode":
                result = HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode4").ToString();
                break;
            case "No Info":
                result = HttpContext.GetGlobalResourceObject("EventResources", "ControllerResetCommand").ToString();
                break;
            default:
                break;
        }
        return result;
    }

    #region private static methods
    /// <summary>
    /// Gets the date from string.
    /// </summary>
    /// <param name="sDate">The s date.</param>
    /// <returns></returns>
    static DateTime? GetDateFromString(string sDate)
    {
        // Expects "month/day/year hour:minute", with the month first and a single space before the
        // time. Seconds are set to 0, and any extra time parts are ignored.
        int iAnno;
        int iMese;
        int iGiorno;
        int iOre;
        int iMinuti = 0;
        DateTime? dtData = null;

        try
        {
            // A missing space, too few parts, text that is not a number or an out-of-range value
            // all throw inside the try and give null.
            string[] tmp = sDate.Split(' ');
            string[] vData = tmp[0].Split('/');
            string[] vOra = tmp[1].Split(':');
            iAnno = Convert.ToInt32(vData[2]);
            iMese = Convert.ToInt32(vData[0]);
            iGiorno = Convert.ToInt32(vData[1]);
            iOre = Convert.ToInt32(vOra[0]);
            iMinuti = Convert.ToInt32(vOra[1]);

            dtData = new DateTime(iAnno, iMese, iGiorno, iOre, iMinuti, 0);
        }
        catch
        {
            dtData = null;
        }

        return dtData;
    }

    /// <summary>
    /// Gets the date from ISO string.
    /// </summary>
    /// <param name="sDate">The s date.</param>
    /// <returns></returns>
    private static DateTime? GetDateFromISOString(string sDate)
    {
        // Expects "year-month-dayThour:minute:second" with whole seconds. Fractional seconds or a
        // zone suffix such as "05Z" make the seconds conversion fail, and the result is null.
        int iAnno;
        int iMese;
        int iGiorno;
        int iOre;
        int iMinuti;
        int iSecondi;
        DateTime? dtData = null;

        try
        {
            string[] tmp = sDate.Split('T');
            string[] vData = tmp[0].Split('-');
            string[] vOra = tmp[1].Split(':');
            iAnno = Convert.ToInt32(vData[0]);
            iMese = Convert.ToInt32(vData[1]);
            iGiorno = Convert.ToInt32(vData[2]);
            iOre = Convert.ToInt32(vOra[0]);
            iMinuti = Convert.ToInt32(vOra[1]);
            iSecondi = Convert.ToInt32(vOra[2]);

            dtData = new DateTime(iAnno, iMese, iGiorno, iOre, iMinuti, iSecondi);
        }
        catch
        {
            dtData = null;
        }

        return dtData;
    }
    #endregion private static methods

    #region GetUserRights
    /// <summary>
    /// Turns two rights from the session into JavaScript boolean globals. Both variables are always
    /// written, as true or false, so client code can test them without checking whether they exist.
    /// </summary>
    private void GetUserRights()
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        //Restituisco al client i dati sempre in string per evitare problemi nel js
        StringBuilder sbScript = new StringBuilder();

        if (rights.UserCanAccess("BUS_TRACKING_REPORT"))
        {
            sbScript.Append("var rights_BUS_TRACKING_REPORT = true;");
        }
        else
        {
            sbScript.Append("var rights_BUS_TRACKING_REPORT = false;");
        }

        if (rights.UserCanAccess("BUS_APPROACHING_GRAPH"))
        {
            sbScript.Append("var rights_BUS_APPROACHING_GRAPH = true;");
        }
        else
        {
            sbScript.Append("var rights_BUS_APPROACHING_GRAPH = false;");
        }

        // Registered under the fixed key "EventViewerRights", so only one block of rights is
        // emitted per request.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "EventViewerRights", sbScript.ToString(), true);
    }
    #endregion GetUserRights
}

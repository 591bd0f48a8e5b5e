/*
 * Serves a video search page and its two search methods. On the first load, Page_Load copies the
 * id, object and type query values into header script variables and adds a script panel; the
 * PreRender handler then adds the localization, date-time field and page scripts. SearchLprHits
 * and SearchIncidents each turn optional text inputs into date bounds through GetDate and into a
 * filter string. They pass these to the status web service and map each result row to an object
 * array for the client. Without the VIDEO_STORAGE_ACCESS right, both return an empty array.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using WebDesktopApp;
using System.Security;
using System.Web.Services;

public partial class VideoSearch : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, but it only acts when the request is not a
        // postback.
        this.PreRender += new EventHandler(SystemOverview_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        

        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        
        if (!IsPostBack)
        {
            string strObjId = Request.QueryString["id"];
            string strObjValue = Request.QueryString["object"];
            string strObjType = Request.QueryString["type"];
            int iObjType;
            // The type is written as a bare number only if it parses as an integer; otherwise the
            // JavaScript literal null is written, with no quotes.
            string jsObjType = int.TryParse(strObjType, out iObjType) ? iObjType.ToString() : "null";

            // The id and object values are escaped for JavaScript so that quotes or backslashes in
            // them can't end the single-quoted literals.
            string cmdSetCurrentValues =
                @"
				var _sObjId = '" + HttpUtility.JavaScriptStringEncode(strObjId) + @"';
				var _sObjValue = '" + HttpUtility.JavaScriptStringEncode(strObjValue) + @"';
				var _sObjType = " + jsObjType + ";";

            ((OMNIA)Master).RegisterClientScriptResourceInHeader(cmdSetCurrentValues, false);
            
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    private void SystemOverview_PreRender(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            OMNIA mast = (OMNIA)Master;
            // Scripts are added in this order: localization text, the date-time field extension,
            // then the page script.
            mast.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nVideoSearch.js");
            mast.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            mast.RegisterClientScriptResourceInHeader("Scripts/VideoSearch.js");
        }
    }

    public override string GetPageAccessFunctionCode() { return "VIDEO_STORAGE_ACCESS"; }

    [WebMethod()]
    public static object[][] SearchLprHits(string sFromDate, string sToDate, string sLprUnitId, string sPlate)
    {
        // Callers get an empty array, not null, so client code can loop over the result either
        // way.
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEO_STORAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        DateTime? dtFrom = null;
        // A null or empty date leaves that bound null; an unparseable date also becomes null
        // through GetDate.
        if ((sFromDate != null) && (sFromDate.Length > 0))
        {
            dtFrom = GetDate(sFromDate);
        }

        DateTime? dtTo = null;
        if ((sToDate != null) && (sToDate.Length > 0))
        {
            dtTo = GetDate(sToDate);
        }

        // "(0=0)" is always true, so every later condition can be appended with " AND " even when
        // none came before it.
        string sFilter = "(0=0)";
        if (!string.IsNullOrEmpty(sLprUnitId))
        {
            int iLprUnitId;
            if (int.TryParse(sLprUnitId, out iLprUnitId))
            {
                // A non-numeric unit id is ignored rather than rejected, so the search runs over
                // all units.
                sFilter += " AND L.LprUnitID = " + iLprUnitId;
            }
        }
        if (!string.IsNullOrEmpty(sPlate))
        {
            // The plate is matched as a substring of AlarmDescription, with each single quote
            // doubled inside the quoted pattern.
            sFilter += " AND DL.AlarmDescription LIKE '%" + sPlate.Replace("'", "''") + "%'";
        }

        WebDesktopApp.WS_Status.WS_Status2 statusService = new WebDesktopApp.WS_Status.WS_Status2();
        System.Data.DataTable res = statusService.VideoSearchGetLprHits(dtFrom, dtTo, sFilter);

        System.Collections.ArrayList alResult = new System.Collections.ArrayList();

        if (res != null)
        { 
            // Row ids are generated from the row index ("gen-0", "gen-1", …), so they are unique
            // only within one response.
            for(int i=0; i<res.Rows.Count; i++)
            {
                System.Data.DataRow row = res.Rows[i];

                string sExtCode = "";
                string sAlarmDescription = "";
                string sAlarmGuiId = "";
                
                if (row["LprUnitExternalCode"] != System.DBNull.Value)
                {
                    sExtCode = row["LprUnitExternalCode"].ToString();
                }
                if (row["AlarmDescription"] != System.DBNull.Value)
                {
                    sAlarmDescription = row["AlarmDescription"].ToString();
                }
                if (row["AlarmGuiID"] != System.DBNull.Value)
                {
                    sAlarmGuiId = row["AlarmGuiID"].ToString();
                }
                
                // Hit layout: generated id, unit external code, alarm time or null, description,
                // alarm GUI id. Null database values become empty strings, except the time, which
                // becomes null.
                object[] oHit = new object[]{
                        "gen-"+i.ToString(),
                        sExtCode,
                        row["AlarmTime"]!=System.DBNull.Value ? row["AlarmTime"] : null,
                        sAlarmDescription,
                        sAlarmGuiId};
                alResult.Add(oHit);
            }
        }

        return (object[][])alResult.ToArray(typeof(object[]));
    }

    [WebMethod()]
    public static object[][] SearchIncidents(string sFromDate, string sToDate, string sUnitId, string sIncidentType)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEO_STORAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        DateTime? dtFrom = null;
        if ((sFromDate != null) && (sFromDate.Length > 0))
        {
            dtFrom = GetDate(sFromDate);
        }

        DateTime? dtTo = null;
        if ((sToDate != null) && (sToDate.Length > 0))
        {
            dtTo = GetDate(sToDate);
        }

        string sFilter = "(0=0)";
        if (!string.IsNullOrEmpty(sUnitId))
        {
            int iUnitId;
            if (int.TryParse(sUnitId, out iUnitId))
            {
                sFilter += " AND V.VbidUnitID = " + iUnitId;
            }
        }
        if (!string.IsNullOrEmpty(sIncidentType))
        {
            // "-1" selects the fixed alarm id list 1 through 12; any other non-numeric value adds
            // no condition.
            if (sIncidentType != "-1")
            {
                int iIncidentType;
                if (int.TryParse(sIncidentType, out iIncidentType))
                {
                    sFilter += " AND DV.VbidUnitAlarmID = " + iIncidentType;
                }
            }
            else
            {
                sFilter += " AND DV.VbidUnitAlarmID IN (1,2,3,4,5,6,7,8,9,10,11,12)";                
            }                
        }

        WebDesktopApp.WS_Status.WS_Status2 statusService = new WebDesktopApp.WS_Status.WS_Status2();
        System.Data.DataTable res = statusService.VideoSearchGetVbidIncidents(dtFrom, dtTo, sFilter);

        System.Collections.ArrayList alResult = new System.Collections.ArrayList();

        if (res != null)
        {
            for (int i = 0; i < res.Rows.Count; i++)
            {
                System.Data.DataRow row = res.Rows[i];

                string sExtCode = "";                
                string sAlarmDescription = "";
                                
                if (row["VbidUnitExternalCode"] != System.DBNull.Value)
                {
                    sExtCode = row["VbidUnitExternalCode"].ToString();
                }
                if (row["AlarmDescription"] != System.DBNull.Value)
                {
                    sAlarmDescription = row["AlarmDescription"].ToString();
                }
                                
                // Incident rows have four elements, one fewer than LPR hits, with no GUI id.
                object[] oHit = new object[]{
                        "gen-"+i.ToString(),
                        sExtCode,
                        row["AlarmTime"]!=System.DBNull.Value ? row["AlarmTime"] : null,
                        sAlarmDescription};
                alResult.Add(oHit);
            }
        }

        return (object[][])alResult.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Parses "month/day/year hour:minute", with a space between the date and time parts and
    /// seconds always set to 0. It returns null on any failure.
    /// </summary>
    private static DateTime? GetDate(string sDate)
    {
        int iYear, iMonth, iDay, iHour;
        int iMinute = 0;
        DateTime? dtDate = null;

        try
        {
            string[] arrTemp = sDate.Split(' ');
            string[] arrDatePart = arrTemp[0].Split('/');
            // A value with no time part throws here on the missing second token and yields null.
            // Extra tokens after the time, and any seconds field, are ignored.
            string[] arrTimePart = arrTemp[1].Split(':');

            iYear = Convert.ToInt32(arrDatePart[2]);
            iMonth = Convert.ToInt32(arrDatePart[0]);
            iDay = Convert.ToInt32(arrDatePart[1]);
            iHour = Convert.ToInt32(arrTimePart[0]);
            iMinute = Convert.ToInt32(arrTimePart[1]);

            // Out-of-range values, such as month 13 or hour 24, throw in the constructor and are
            // caught, giving null.
            dtDate = new DateTime(iYear, iMonth, iDay, iHour, iMinute, 0);
        }
        catch
        {
            dtDate = null;
        }

        return dtDate;
    }
}

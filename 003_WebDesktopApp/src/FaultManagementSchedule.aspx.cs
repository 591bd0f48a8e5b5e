/*
 * Builds the fault-management schedule page: Page_Load sets the v510 ExtJS layout with one panel
 * in the center region and, on the first request only, writes global JavaScript variables into the
 * header. Those variables carry the UI version, a JSON snapshot of the contact's weekly schedule
 * and exception periods, and five prefill values from the query string. GetModuleData calls the
 * configuration web service twice and shapes the returned rows into compact JSON objects. The
 * PreRender handler, attached during Load, then registers the page's main script, also only on the
 * first request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;


public class FaultManagementSchedule : OMNIAPage
{
    public override string GetPageAccessFunctionCode()
    {
        return "FAULTMANAGEMENT_SCHEDULE_ACCESS";
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        OMNIA omnia = (OMNIA)Master;
        omnia.FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        this.Layout.is4Layout = true;
        // Subscribing during Load makes the handler run later in the same request, because
        // PreRender follows Load in the page lifecycle.
        this.PreRender += new System.EventHandler(this.FaultManagementSchedule_PreRender);
        this.Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "FaultManagementSchedule").ToString();
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        // Everything in this block runs only on the initial request; postbacks get no schedule
        // data or prefill variables.
        if (!IsPostBack)
        {
            string scriptBlock = "var UIVersion=1;";
            // UIVersion defaults to 1 in the script, and any base-class value other than 2 also
            // yields 1.
            if (OMNIAPage.UIVersion == 2)
            {
                scriptBlock = "var UIVersion=2;";
            }
            omnia.RegisterClientScriptResourceInHeader(scriptBlock, false);

            //estrazione dati della scheda
            string contactID = Request.QueryString["id"];
            // The id query value goes straight to GetModuleData, whose int.Parse throws if the
            // value is missing or not an integer, so the page needs a numeric id.
            omnia.RegisterClientScriptResourceInHeader(string.Format("var scheduleData='{0}';", this.GetModuleData(contactID)), false);

            // prefill form
            System.Text.StringBuilder obj = new System.Text.StringBuilder();

            string txtFN = "var txtFN='';";
            // Each prefill value is encoded for a JavaScript string literal. If the key is absent
            // or encoding throws, the variable stays an empty string. The same pattern repeats for
            // LN, DN, MO and EM.
            try
            {
                if (Request.QueryString["FN"] != null)
                    txtFN = string.Format("var txtFN = '{0}';", HttpUtility.JavaScriptStringEncode(Request.QueryString["FN"]));
            }
            catch { }
            obj.Append(txtFN);

            string txtLN = "var txtLN='';";
            try
            {
                if (Request.QueryString["LN"] != null)
                    txtLN = string.Format("var txtLN = '{0}';", HttpUtility.JavaScriptStringEncode(Request.QueryString["LN"]));
            }
            catch { }
            obj.Append(txtLN);

            string txtDN = "var txtDN='';";
            try
            {
                if (Request.QueryString["DN"] != null)
                    txtDN = string.Format("var txtDN = '{0}';", HttpUtility.JavaScriptStringEncode(Request.QueryString["DN"]));
            }
            catch { }
            obj.Append(txtDN);

            string txtMO = "var txtMO='';";
            try
            {
                if (Request.QueryString["MO"] != null)
                    txtMO = string.Format("var txtMO = '{0}';", HttpUtility.JavaScriptStringEncode(Request.QueryString["MO"]));
            }
            catch { }
            obj.Append(txtMO);

            string txtEM = "var txtEM='';";
            try
            {
                if (Request.QueryString["EM"] != null)
                    txtEM = string.Format("var txtEM = '{0}';", HttpUtility.JavaScriptStringEncode(Request.QueryString["EM"]));
            }
            catch { }
            obj.Append(txtEM);

            // The five prefill declarations are concatenated and registered as one script block.
            omnia.RegisterClientScriptResourceInHeader(obj.ToString(), false);
        }
    }

    /// <summary>
    /// Carica lo script javascript principale della pagina
    /// </summary>
    private void FaultManagementSchedule_PreRender(object sender, System.EventArgs e)
    {
        // This uses the same first-request guard as Load's block, so the main script is registered
        // once per page visit, not on postbacks.
        if (!this.IsPostBack)
        {
            ((OMNIA)Master).RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=FaultManagementSchedule.js");
        }
    }

    /// <summary>
    /// Gets the module data.
    /// </summary>
    private string GetModuleData(string contactID)
    {
        // The model starts with empty cfg and exception lists, so the JSON always has both arrays
        // even when a service call returns null.
        dynamic model = new ExpandoObject();
        model.cid = int.Parse(contactID);

        List<ExpandoObject> cfg = new List<ExpandoObject>();
        model.cfg = cfg;

        List<ExpandoObject> exception = new List<ExpandoObject>();
        model.exception = exception;

        List<ExpandoObject> configuredSchedule = new List<ExpandoObject>();
        List<ExpandoObject> exceptionConfiguration = new List<ExpandoObject>();


        WebDesktopApp.WS_Configuration.WS_Configuration svc = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable calendarData = svc.FMGetScheduleData(contactID);
        if (calendarData != null)
        {
            foreach (DataRow dr in calendarData.Rows)
            {
                dynamic data = new ExpandoObject();

                // DayID must be a byte column and Active and Active2 must be non-null bools, or
                // these casts throw. Each weekday row holds two time slots, a and b, each with a
                // from time and a to time.
                data.pos = (byte)dr["DayID"];
                data.a = (bool)dr["Active"];
                data.b = (bool)dr["Active2"];

                data.tfa = null;
                // Times are formatted as 24-hour HH:mm, so an F1 of 14:05 becomes "14:05". A
                // database null leaves the value null in the JSON.
                if (dr["F1"] != DBNull.Value)
                    data.tfa = ((DateTime)dr["F1"]).ToString("HH:mm");
                data.tta = null;
                if (dr["T1"] != DBNull.Value)
                    data.tta = ((DateTime)dr["T1"]).ToString("HH:mm");

                data.tfb = null;
                if (dr["F2"] != DBNull.Value)
                    data.tfb = ((DateTime)dr["F2"]).ToString("HH:mm");

                data.ttb = null;
                if (dr["T2"] != DBNull.Value)
                    data.ttb = ((DateTime)dr["T2"]).ToString("HH:mm");

                configuredSchedule.Add(data);
            }
            // This replaces the empty default list with one entry per returned row.
            model.cfg = configuredSchedule;
        }

        calendarData = svc.FMGetExceptionScheduleData(contactID);
        if (calendarData != null)
        {
            foreach (DataRow dr in calendarData.Rows)
            {
                dynamic data = new ExpandoObject();
                data.active = (bool)dr["Active"];

                data.df = null;
                if(dr["D1"] != DBNull.Value)
                    data.df = ((DateTime)dr["D1"]);

                data.dt = null;
                if (dr["D2"] != DBNull.Value)
                    data.dt = ((DateTime)dr["D2"]);

                data.tf = null;
                if (dr["T1"] != DBNull.Value)
                    data.tf = ((DateTime)dr["T1"]).ToString("HH:mm");

                data.tt = null;
                if (dr["T2"] != DBNull.Value)
                    data.tt = ((DateTime)dr["T2"]).ToString("HH:mm");

                data.onduty = (bool)dr["OnDuty"];
                exceptionConfiguration.Add(data);
            }
            model.exception = exceptionConfiguration;
        }

        // Produces JSON such as {"cid":5,"cfg":[...],"exception":[...]}, with property names
        // exactly as set on the expando objects.
        return Newtonsoft.Json.JsonConvert.SerializeObject(model);
    }
}

/*
 * Shows the status report page. On the first request Page_Load writes the user's module rights as
 * script variables, lays out a west panel and a centerContainer, and, when the query string
 * carries otypeid, id and selectedsystem, hides the west region and passes those filter values to
 * the client as script variables. The PreRender handler then adds the download-manager flag, the
 * UI version and the page's script files, again only on the first request. GetNoDataImage is a
 * static page method that picks localized texts by device type and has the configuration service
 * build the image.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class HistoricalStatus : OMNIAPage
{
    /// <summary>
    /// West panel control whose PanelContext is "hst" for the normal page and "hst_no_actions" for
    /// the filtered single-object view.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        // Attached on every request; the handler registers nothing on postbacks.
        this.PreRender += new System.EventHandler(HistoricalStatus_PreRender);
        if (!IsPostBack)
        {
            // Runs before the layout setup, so in call order the rights variables come ahead of
            // every other header script of the page.
            CreatePanelsFromUserRights();
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;
            this.Layout.WestRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";

            _westPanel.PanelContext = "hst";

            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("centerContainerId", "centerContainer"));

            string otypeid = Request.QueryString["otypeid"];
            string id1 = Request.QueryString["id"];
            string selectedsystem = Request.QueryString["selectedsystem"];
            string areas = Request.QueryString["areas"];


            // The filtered view needs otypeid, id and selectedsystem all present; areas is
            // optional and becomes an empty string in the script when missing.
            if (otypeid != null && id1 != null && selectedsystem != null) //si nous voulons voir la page de StatucReport issue de la page AlarmReport:
            {
                // Hiding the west region and switching the context removes the west panel's
                // actions from the filtered view.
                Layout.WestRegion.Visible = false;
                _westPanel.PanelContext = "hst_no_actions";

                // Fallbacks used when parsing fails: a type id of -1 and empty areas.
                int otypeidAvecValeur = -1;
                string areasAvecValeur = "";
                try //on cast car on a besoin de deux types: un "number" pour la redirection vers HistoricalStatus et un "string" plus tard pour le passage en paramatres vers Module.js
                {
                    // The parsed id is discarded; a non-numeric id only makes this throw, which
                    // skips both assignments below, so id=abc&otypeid=5 still yields
                    // _filterObjTypeId = -1 and empty areas.
                    Convert.ToInt32(id1);
                    otypeidAvecValeur = Convert.ToInt32(otypeid);
                    areasAvecValeur = areas;
                }
                catch { /* les lignes d'avant n'ont pas d'importance dans le try catch */ }

                //on envoie les valeurs obtenues avant à Module.js
                string scriptStringFromPage = @"
					var _sFilterObjId = '" + HttpUtility.JavaScriptStringEncode(id1) + @"';
					var _filterObjTypeId = " + otypeidAvecValeur.ToString() + @";
                    var _filterObjAreas = '" + HttpUtility.JavaScriptStringEncode(areasAvecValeur) + @"';
                    var _filterObjSelectedSystem = '" + HttpUtility.JavaScriptStringEncode(selectedsystem) + @"';";
                // The type id is written as an unquoted number, and the three strings are
                // JavaScript-string encoded inside single quotes so quotes in the query string
                // cannot end the literals early.
                this.RegisterClientScriptResourceInHeader(scriptStringFromPage, false);


            }
            else // historicalStatus page classique:
            {
                _westPanel.PanelContext = "hst";
            }

            WebDesktopApp.WS_Configuration.WS_Configuration c = new WebDesktopApp.WS_Configuration.WS_Configuration();
         }
    }

    /// <summary>
    /// Page method callable from client script. The device type is lowercased before comparison, so
    /// "VMS" and "vms" both select the DMS texts; any other type sends two empty strings to the
    /// service, and a null deviceType throws at ToLower.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string GetNoDataImage(string deviceType)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration c = new WebDesktopApp.WS_Configuration.WS_Configuration();
        string strBold = "";
        string strRegular = "";
        if (deviceType.ToLower().Equals("vms"))
        {
            strBold = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
            strRegular = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
        }
        else if (deviceType.ToLower().Equals("camera"))
        {
            strBold = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
            strRegular = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
        }

        // The configuration service builds the image; this method only chooses the two localized
        // texts.
        return c.GetNoDataImage(strBold, strRegular);
    }
    private void HistoricalStatus_PreRender(object sender, EventArgs e)
    {
     
        if (!this.IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;
            // True only when the export mode is MAIL and the user has a non-empty e-mail address.
            if ((CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL) &&
         (!string.IsNullOrEmpty(CurrentUser._strEMail)))
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }
            // Convert.ToInt32 turns a missing UIVersion setting into 0 and throws when the setting
            // is not an integer.
            int version = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + version.ToString() + ";", false);
                      
            // Each localization file is registered ahead of the grid and page scripts in call
            // order.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nHistoricalStatus.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=HistoricalStatus.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSite.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=Snapshots.js");
        }
    }
    public override string GetPageAccessFunctionCode()
    {
        return "STATUSREPORT_ACCESS";
    }

    /// <summary>
    /// Declares one boolean script variable per module right, e.g. "var rights_CCTV = true;", plus
    /// showAccumulatedAlarms from the configuration service, all joined into a single inline
    /// script. Every variable is declared as either true or false, so client code can read any of
    /// them without checking for undefined.
    /// </summary>
    private void CreatePanelsFromUserRights()
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        System.Text.StringBuilder js = new System.Text.StringBuilder();
        if(rights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            js.Append("var rights_TRAFFIC_CONTROL = true;");
        }
        else
        {
            js.Append("var rights_TRAFFIC_CONTROL = false;");
        }

        if (rights.UserCanAccess("ALARMS_ACKNOWLEDGE"))
        {
            js.Append("var rights_ALARMS_ACKNOWLEDGE = true;");
        }
        else
        {
            js.Append("var rights_ALARMS_ACKNOWLEDGE = false;");
        }

        if (rights.UserCanAccess("CCTV"))
        {
            js.Append("var rights_CCTV = true;");
        }
        else
        {
            js.Append("var rights_CCTV = false;");
        }

        if (rights.UserCanAccess("VMS"))
        {
            js.Append("var rights_VMS = true;");
        }
        else
        {
            js.Append("var rights_VMS = false;");
        }

        if (rights.UserCanAccess("LPR"))
        {
            js.Append("var rights_LPR = true;");
        }
        else
        {
            js.Append("var rights_LPR = false;");
        }

        if (rights.UserCanAccess("STREETLIGHTS"))
        {
            js.Append("var rights_STREETLIGHTS = true;");
        }
        else
        {
            js.Append("var rights_STREETLIGHTS = false;");
        }

        if (rights.UserCanAccess("PARKINGS"))
        {
            js.Append("var rights_PARKINGS = true;");
        }
        else
        {
            js.Append("var rights_PARKINGS = false;");
        }

        if (rights.UserCanAccess("ENVIRONMENT"))
        {
            js.Append("var rights_ENVIRONMENT = true;");
        }
        else
        {
            js.Append("var rights_ENVIRONMENT = false;");
        }

        if (rights.UserCanAccess("AVL"))
        {
            js.Append("var rights_AVL = true;");
        }
        else
        {
            js.Append("var rights_AVL = false;");
        }

        // system overview configurations

        WebDesktopApp.WS_Configuration.WS_Configuration tmpConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();

        // Only the exact value 1 enables accumulated alarms; 0 or any other value gives false.
        if(tmpConfig.GetShowAccumulatedAlarms() == 1)
        {
            js.Append("var showAccumulatedAlarms = true;");
        }
        else
        {
            js.Append("var showAccumulatedAlarms = false;");
        }

        ((OMNIA)this.Master).RegisterClientScriptResourceInHeader(js.ToString(), false);
    }
}

/*
 * Builds the ExtJS 6.5.2 service requests page: Page_Load sets a border layout with one center
 * listPanel component and the page title. On the first render, PreRender writes into the header a
 * series of scripts: the UI version and i18n scripts, the grid scripts and the email download
 * flag. They are followed by the objectTypeId, objectId and serviceRequestId variables from the
 * query string, an inline ListPanel class, a statusFilter array built from the service's status
 * list, and ServiceRequests.js.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
    /// <summary>
    /// Main Class of ServiceRequests.aspx
    /// </summary>
    public partial class ServiceRequests : OMNIAPage
    {
        /// <summary>
        /// Mapeamento do load da página "ServiceRequests.aspx".
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            this.Layout.is4Layout = true;
            PreRender += ServiceRequests_PreRender;
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));

            Master.Page.Header.Title = GetGlobalResourceObject("MenuResources", "ServiceRequestsLabel").ToString();

        }

        private void ServiceRequests_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                OMNIA master = (OMNIA)this.Master;

                OmniaUserRights user = OmniaUserRights.GetRightsFromSession(Session);

                // A missing UIVersion setting gives 0, since Convert.ToInt32 maps a null string to
                // 0; a non-numeric value throws FormatException.
                int uiVersion = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);

                master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion.ToString() + ";", false);
                master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nServiceRequests.js");

                master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
                master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

                // The email flag is true only when the user's export preference is MAIL and an
                // email address is set.
                if (CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !string.IsNullOrEmpty(CurrentUser._strEMail))
                {
                    master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
                }
                else
                {
                    master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
                }

                // The class alias widget.listPanel matches the "listPanel" name of the center
                // component added in Page_Load; the header title comes from the ServiceRequests
                // resource and is placed between single quotes.
                string createStoreDynamically =
                    "Ext.define('Omnia.ServiceRequests.ux.ListPanel', {" +
                    "extend: 'Ext.panel.Panel'," +
                    "alias: 'widget.listPanel'," +
                    "alternateClassName: 'ralvodorListPanel'," +
                    "header:{title: '" + this.GetGlobalResourceObject("ServiceRequests", "ServiceRequestsLabel").ToString() + "'," +
                    "style:{backgroundColor: '#157FCC',backgroundImage: 'none'}}," +
                    "html: 'Here we place the grid with all event models'," +
                    "iconCls: 'bogus'," +
                    "tools: []," +
                    "maximizable: true," +
                    "minimizable: true," +
                    "closable: false, header: false}); ";
                // Missing or empty query values default to "-1", and other values are trimmed.
                // ToScriptValue then writes "15" as 15 and "abc" as a quoted string.
                string objectType = Request["ObjectTypeID"] != null && Request["ObjectTypeID"].ToString() != "" ? Request["ObjectTypeID"].ToString().Trim() : "-1";
                string objectTypeID = "var objectTypeId = " + ToScriptValue(objectType) + ";";
                string objectID = Request["ObjectID"] != null && Request["ObjectID"].ToString() != "" ? Request["ObjectID"].ToString().Trim() : "-1";
                string serviceRequestId = Request["ServiceRequestID"] != null && Request["ServiceRequestID"].ToString() != "" ? Request["ServiceRequestID"].ToString().Trim() : "-1";
                string forWo = "var objectId = " + ToScriptValue(objectID) + ";";
                string srForWo = "var serviceRequestId = " + ToScriptValue(serviceRequestId) + ";";


                string joinFinalTexts =
                    @"
                    " + objectTypeID + @"
                    " + forWo + @"
                    " + srForWo + @"
                ";
                // These variables are registered before the class, the filter array and
                // ServiceRequests.js.
                master.RegisterClientScriptResourceInHeader(joinFinalTexts, false);

                master.RegisterClientScriptResourceInHeader(createStoreDynamically, false);
                //Create filters for grid

                master.RegisterClientScriptResourceInHeader(GetFilterOptionsGrid(), false);

                master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ServiceRequests.js");
            }
        }

        /// <summary>
        /// Each status row yields {Display:'X', Value:'X'} with the status text in both, followed
        /// by a comma. An empty table gives "var statusFilter = [];".
        /// </summary>
        private string GetFilterOptionsGrid()
        {
            string joinFinalTexts = "";
            WS_Configuration.WS_Configuration _wsConfiguration = new WS_Configuration.WS_Configuration();
            foreach (DataRow r in _wsConfiguration.GetServiceRequestsStatusList().Rows)
            {
                joinFinalTexts +=
                    @"
                    {
                        Display: '" + r["Status"].ToString() + @"',
                        Value: '" + r["Status"].ToString() + @"'
                    }
                    ,
                ";

            }

            if (joinFinalTexts != "")
            {
                // Remove drops only the last character, a space from the verbatim block's
                // indentation, so the final comma remains; JavaScript array literals accept a
                // trailing comma.
                joinFinalTexts = joinFinalTexts.Remove(joinFinalTexts.Length - 1);
            }

            joinFinalTexts =
            @"
                var statusFilter = [" + joinFinalTexts + @"];
            ";


            return joinFinalTexts;
        }

        /// <summary>
        /// Integer text is written as a canonical number; any other text becomes an escaped,
        /// double-quoted JavaScript string, so each query value lands in the script as a literal.
        /// </summary>
        private static string ToScriptValue(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return HttpUtility.JavaScriptStringEncode(value, true);
        }

        /// <summary>
        /// Gets the rights to access this page
        /// </summary>
        public override string GetPageAccessFunctionCode()
        {
            return "SERVICE_REQUESTS_ACCESS";
        }
    }

}

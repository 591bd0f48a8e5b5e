/*
 * Builds the event bookmarks page. Page_Load sets up a scrolling border-layout center region with
 * one client-side list panel on every request. The PreRender handler, on first load only, turns
 * the eventCode, lng and lat query values into the global script variables sEventCode, sLng and
 * sLat, adds a storage-duration value from the configuration service, and then registers the
 * script files. Absent query values become null for the event code and the string '0' for each
 * coordinate.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Configuration;

public partial class EventBookmarks : OMNIAPage
{

    #region PAGE_EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        PreRender += new EventHandler(EvenBookmarks_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        // There is no IsPostBack check here, so the layout and the list panel are configured again
        // on postbacks.
        Layout.is4Layout = true;
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = true;

        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("bookmarkPanelId", "listPanel"));
    }

    private void EvenBookmarks_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omniaMaster = (OMNIA)this.Master;
            // per i diritti utente
            OmniaUserRights.GetRightsFromSession(Session);

            WS_Configuration _clientConfig = new WS_Configuration();

            // The storage-duration table is fetched first but read only after the query values are
            // emitted.
            DataTable _dtResult = _clientConfig.GenetecStorageDurationDays();
            if (Request["eventCode"] != null)
            {
                string eventCode = string.IsNullOrEmpty(Request["eventCode"].ToString()) ? string.Empty : Request["eventCode"].ToString();
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var sEventCode = '" + HttpUtility.JavaScriptStringEncode(eventCode) + @"';
                ", false);                
            }
            else
            {
                // A missing parameter yields a JavaScript null rather than '', so client script
                // can tell "not given" apart from "given empty".
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var sEventCode = null;
                ", false);
            }

            if (Request["lng"] != null)
            {
                string lng = string.IsNullOrEmpty(Request["lng"].ToString()) ? string.Empty : Request["lng"].ToString();
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var sLng= '" + HttpUtility.JavaScriptStringEncode(lng) + @"';
                ", false);
            }
            else
            {
                // Without lng the value is still quoted, so sLng is always a string, here '0'.
                string lng = "0";
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var sLng= '" + lng + @"';
                ", false);
            }

            if (Request["lat"] != null)
            {
                string lat = string.IsNullOrEmpty(Request["lat"].ToString()) ? string.Empty : Request["lat"].ToString();
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var sLat = '" + HttpUtility.JavaScriptStringEncode(lat) + @"';
                ", false);
            }
            else
            {
                // Same default as sLng: sLat becomes the string '0'.
                string lat = "0";
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var sLat = '" + lat + @"';
                ", false);
            }

                // Only the first row's ParamValue is used, inserted unquoted as a number. With a
                // null table or zero rows the value falls back to 5.
                if (_dtResult != null && _dtResult.Rows.Count > 0)
                omniaMaster.RegisterClientScriptResourceInHeader(" var GenetecStorageDurationDays = " + _dtResult.Rows[0]["ParamValue"].ToString() + "; ", false);
            else
                omniaMaster.RegisterClientScriptResourceInHeader(" var GenetecStorageDurationDays = 5; ", false);

            // A missing UIVersion setting converts to 0.
            int oVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

            omniaMaster.RegisterClientScriptResourceInHeader(EventUtils.GetConfig(), false);
            omniaMaster.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + oVersion.ToString() + ";", false);
            // Script files are registered only after all the variable blocks above.
            omniaMaster.RegisterClientScriptResourceInHeader("Frontend/2/js/functions.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nISUMission.js");

            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapPopup.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventBookmarks.js");
        }
    }

    

    #endregion

    #region UTILITIES

    public override string GetPageAccessFunctionCode()
    {
        // The base page uses this value as the access function code for this page.
        return "MAPVIEW_ACCESS";
    }

    
    #endregion

}

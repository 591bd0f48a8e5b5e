/*
 * Prepares an event comparison page. On first load only, InitPage configures a border-layout
 * center region holding one client-side compare panel and attaches the PreRender handler. That
 * handler resolves the firstEventCode and secondEventCode query values to event instance ids
 * through the event service and emits them as firstInstance and secondInstance. When tabid is
 * given, it also emits a desktop window id and a CloseMe function. Because the handler is attached
 * only inside InitPage, postbacks register no scripts at all.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Gartatro;

public partial class EventsSelection : OMNIAPage
{
    #region PAGE_EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        // InitPage is the only place the PreRender handler is attached, so on a postback neither
        // the layout nor the header scripts are set up.
        if (!IsPostBack)
            InitPage();
    }

    #endregion

    #region UTILITIES

    private void InitPage()
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        PreRender += new EventHandler(EventsSelection_PreRender);

        if (!IsPostBack)
        {
            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("eventsComparePanelId", "eventsComparePanel"));
        }
    }

    private void EventsSelection_PreRender(object sender, EventArgs e)
    {
        WS_Gartatro _clientGartatro = new WS_Gartatro();
        if (!IsPostBack)
        {
            

            OMNIA omniaMaster = (OMNIA)this.Master;

          

            if (Request["firstEventCode"] != null)
            {
                string firstEventCode = string.IsNullOrEmpty(Request["firstEventCode"].ToString()) ? string.Empty : Request["firstEventCode"].ToString();
                // An empty code is still sent to the service, whose table decides what
                // firstInstance becomes.
                DataTable _dtResulttmp = _clientGartatro.GetEventInfo(firstEventCode);


                string firstEvent = "";
                if (_dtResulttmp != null && _dtResulttmp.Rows.Count > 0)
                {
                    // Each pass overwrites firstEvent, so with several rows the last row's
                    // eventInstanceId wins. With a null table or no rows the value stays "".
                    foreach (DataRow row in _dtResulttmp.Rows)
                    {
                        firstEvent = row["eventInstanceId"].ToString();
                    }
                }


                // Emitted only when firstEventCode is present. Without it, firstInstance is never
                // declared for the client.
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var firstInstance = '" + firstEvent + @"';
                ", false);
            }
                

            if (Request["secondEventCode"] != null)
            {

                string secondEventCode = string.IsNullOrEmpty(Request["secondEventCode"].ToString()) ? string.Empty : Request["secondEventCode"].ToString();


                string secondEvent = "";
                // Resolved the same way as the first code: the last matching row wins, and missing
                // data gives "".
                DataTable _dtResulttmp = _clientGartatro.GetEventInfo(secondEventCode);
                if (_dtResulttmp != null && _dtResulttmp.Rows.Count > 0)
                {
                    foreach (DataRow row in _dtResulttmp.Rows)
                    {
                        secondEvent = row["eventInstanceId"].ToString();
                    }
                }

                // Declared only when secondEventCode is present.
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var secondInstance = '" + secondEvent + @"';
                ", false);
                    
            }

            if (Request["tabid"] != null)
            {
                string cTabId = string.IsNullOrEmpty(Request["tabid"].ToString()) ? string.Empty : Request["tabid"].ToString();

                // The tab id is prefixed with 'w' to form the desktop window id, for example
                // tabid=12 gives 'w12'. CloseMe looks that window up on the parent frame's desktop
                // and closes it only if it exists.
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                    var windowid = 'w" + HttpUtility.JavaScriptStringEncode(cTabId) + @"';

                    function CloseMe () {
                        var windowme = parent.MyDesktop.desktop.getWindow(windowid);
                        if (windowme) windowme.close();
                    };
                ", false);
            }
            

            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventConfigurator.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIncidentCompare.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventsSelection.js");
        }
    }
    public override string GetPageAccessFunctionCode()
    {
        // The base page uses this value as the access function code for this page.
        return "EVENT_REPORT_ACCESS";
    }

    #endregion
}

/*
 * Sets up the event notifications page on an ExtJS 3.4.1 layout and serves two static page methods
 * to the client. Page_Load adds the center panel on every request and attaches the pre-render
 * handler. On the first request that handler registers localized strings, the refresh interval and
 * the page script. GetEventModelList returns event model names from the status service;
 * RefreshGrid returns active events from the access service as fixed-position arrays.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using WebDesktopApp.WS_Status;
using System.Web.Services;
using WebDesktopApp.WS_Access;


public partial class EventNotifies : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // CommandsOverview_PreRender is attached on every request but acts only on the first.
        this.PreRender += new System.EventHandler(this.CommandsOverview_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        Layout.RenderAnyWay = true; //render page even if javascript is not enabled!
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
    }

    private void CommandsOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            var masterPage = ((OMNIA)Master);
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventNotifies.js");

            // TrafficEventRefresh falls back to 30000 when unset and is written unquoted into
            // eventInterval.
            masterPage.RegisterClientScriptResourceInHeader(" var eventInterval = " + ((ConfigurationManager.AppSettings["TrafficEventRefresh"] != null ? ConfigurationManager.AppSettings["TrafficEventRefresh"].ToString() : "30000").ToString()) + "; ", false);

            masterPage.RegisterClientScriptResourceInHeader("Scripts/EventNotifies.js?refresh");
        }
    }

    /// <summary>
    /// Returns null instead of an access function code.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return null;
    }



    #region Event grid


    [WebMethod]
    public static object[][] GetEventModelList()
    {
        WS_Status2 ws_status = new WS_Status2();
        var dt = ws_status.SRGetEventModelList();

        var records = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var row = dt.Rows[i];
                // Both slots of each pair carry the same Name text.
                object[] rowArray = new object[2] {
                        row["Name"].ToString(), //0
                        row["Name"].ToString(), //1
                  };

                records.Add(rowArray);
            }
        }

        // A null table or a table with no rows gives an empty outer array.
        return (object[][])records.ToArray(typeof(object[]));
    }

    [WebMethod]
    public static object[] RefreshGrid()
    {

        var ws_status = new WS_Access2();
        var dt = ws_status.GetActiveEventsList(0, "ENG");


        var records = new ArrayList();

        if (dt != null)
        {

            for (int i = 0; i < dt.Rows.Count; i++)
            {



                var row = dt.Rows[i];
                // Slots are id, code, description, event time, model, status, status time and
                // source id. Either time becomes null when its column holds DBNull.
                object[] rowArray = new object[8] {
                        (int)row["EventID"], //0
                        row["Code"].ToString(), //1
                        row["Description"].ToString(), //2
                        (DateTime?)((row["EventTime"] != DBNull.Value )? row["EventTime"]  : null), //3
                        row["Model"].ToString(), //4
                        row["Status"].ToString(), //5
                        (DateTime?)((row["StatusTime"] != DBNull.Value) ? row["StatusTime"] : null), //6
                        ((row["EventSourceID"] != DBNull.Value || row["EventSourceID"].ToString() != String.Empty) ? (int)row["EventSourceID"] : -1) //7
                  };

                records.Add(rowArray);
            }

            var listToArray = (object[][])records.ToArray(typeof(object[]));

            return listToArray;
        }

        // A null table returns null here, while a table with no rows returns a zero-length array
        // from the block above.
        return null;
    }

    #endregion


}

/*
 * Serves the average daily traffic chart page. The first request sets the ExtJS version to v421,
 * builds a border layout with one JavaScript panel in the center region, and hooks pre-render to
 * add the page script. The static GetChartData web method supplies the chart rows. The null
 * function code makes the base page skip its rights check and access logging.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

using WebDesktopApp;
using WebDesktopApp.WS_TrafficData;

public partial class AverageDailyTraffic : OMNIAPage
{
    public override string GetPageAccessFunctionCode()
    {
        return null;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v421;
            this.Layout.is4Layout=true;
            this.PreRender += AverageDailyTraffic_PreRender;
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtComponents.ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    private void AverageDailyTraffic_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ((OMNIA)Master).RegisterClientScriptResourceInHeader("Scripts/AverageDailyTraffic.js");
        }
    }
    /// <summary>
    /// Called from client script: each row of the traffic service's table becomes a three-element
    /// array, and the whole set is returned as object[][].
    /// </summary>
    [WebMethod]
    public static Object[] GetChartData()
    {
        ArrayList allData = new ArrayList();
        WS_TrafficData2 ws = new WS_TrafficData2();
        foreach (DataRow dr in ws.GetAverageDailyTraffic().Rows)
        {
            object[] data = new object[3]; // time, average, live
            data[0] = dr[0];
            data[2] = dr[2];

            // Only the time of day is compared, as HHmm integers, and the date is ignored; e.g. a
            // 14:30 row read at 09:15 gives 1430 > 915, so its average becomes an empty string.
            if (int.Parse(((DateTime)dr[0]).ToString("HHmm")) <= int.Parse(DateTime.Now.ToString("HHmm")))
            {
                data[1] = dr[1];
            }
            else
            {
                data[1] = "";
            }

            allData.Add(data);
        }

        return allData.ToArray(typeof(object[])) as object[][];
    }
}

/*
 * Gives one camera three buttons that call its ctrl_view endpoint from the browser. The camera id
 * comes from the request and its base URL from the topology service. The three URLs differ only in
 * the set_preshot value. As a plain Page it skips the base rights check.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp.WS_Topology;

public partial class TorranixWiper : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing or non-numeric CameraID throws.
        int iCameraID = Int32.Parse(Request["CameraID"].ToString());

        WS_Topology2 oWSTopology = new WS_Topology2();
        // Throws when the lookup returns no rows. The Url is used as a prefix, so it must end with
        // '/'.
        string sCameraURL = oWSTopology.WGetCamera(iCameraID).Rows[0]["Url"].ToString();

        // Prepare URL
        string sUrlStartWipe = sCameraURL + "cgi-bin/ctrl_view?cam=" + iCameraID.ToString() + "&set_preshot=85";
        string sUrlStopWipe = sCameraURL + "cgi-bin/ctrl_view?cam=" + iCameraID.ToString() + "&set_preshot=86";
        string sUrlRunCleanUpCycle = sCameraURL + "cgi-bin/ctrl_view?cam=" + iCameraID.ToString() + "&set_preshot=87";

        // Launch URL
        startWipe.OnClientClick = "callUrl('" + sUrlStartWipe + "');return false;";
        // The trailing return false keeps each click in the browser, so no postback follows.
        stopWipe.OnClientClick = "callUrl('" + sUrlStopWipe + "');return false;";
        runCleanUpCycle.OnClientClick = "callUrl('" + sUrlRunCleanUpCycle + "');return false;";
    }

    protected void startWipe_Click(object sender, EventArgs e)
    {
    }

    protected void stopWipe_Click(object sender, EventArgs e)
    {
    }

    protected void runCleanUpCycle_Click(object sender, EventArgs e)
    {
    }
}

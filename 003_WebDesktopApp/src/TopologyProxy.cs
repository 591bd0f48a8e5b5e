/*
 * Exposes two topology lookups as web methods callable from client script. Each creates a fresh
 * WS_Topology2 client and returns that client's result unchanged.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Summary description for TopologyProxy
/// </summary>
[WebService(Namespace = "http://omnia.example/")]
[ScriptService]
public class TopologyProxy : System.Web.Services.WebService
{

    public TopologyProxy()
    {

    }

    [WebMethod]
    public string GetControllerIntersectionDescription(int controllerId)
    {
        // A new client is built on every call, and any exception from the remote call passes
        // straight to the caller.
        WebDesktopApp.WS_Topology.WS_Topology2 topologyClient = new WebDesktopApp.WS_Topology.WS_Topology2();

        return topologyClient.GetControllerIntersectionDescription(controllerId);
    }

    [WebMethod]
    public int[] GetControllersFromRoadsideUnit(int RsuID)
    {
        WebDesktopApp.WS_Topology.WS_Topology2 topologyClient = new WebDesktopApp.WS_Topology.WS_Topology2();

        return topologyClient.GetControllersFromRoadsideUnit(RsuID);
    }
}

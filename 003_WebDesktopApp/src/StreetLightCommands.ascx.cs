/*
 * Provides static page methods that switch a street light controller's relays by requesting its
 * state.xml over HTTP, with the relay states in the query string. The response is loaded but never
 * inspected, so both switch methods return true whenever the request does not throw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Web.Services;


using WebDesktopApp.WS_Configuration;

/// <summary>
/// Summary description for StreetLightCommands.
/// </summary>
public class Controls_StreetLightCommands : System.Web.UI.UserControl
{
    protected Label _lblStreetLightID;
    
    [WebMethod(Description = "Street Light Power Switch Method")]
    public static bool PowerSwitch(string controller, int turnonvalue)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        // turnonvalue is sent as relay 1's state, and relays 2 to 4 are set to 0.
        doc.Load("http://" + controller + "/state.xml?relay1state=" + turnonvalue.ToString() + "&relay2state=0&relay3state=0&relay4state=0");
   
        return true;
    }

    [WebMethod]
    public static string testmethod()
    {
        return DateTime.Now.ToString();
    }
    
    [WebMethod]
    public static bool DimSwitch(string controller, int dim)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;

        // Each dim band sets exactly one relay to 1: 0 sets relay 4, 1–25 sets relay 3, 26–99 sets
        // relay 2, and 100 sets relay 1. A value below 0 or above 100 sends no request and still
        // returns true.
        if(dim==0)
            doc.Load("http://" + controller + "/state.xml?relay1state=0&relay2state=0&relay3state=0&relay4state=1");

        if (dim == 100)
            doc.Load("http://" + controller + "/state.xml?relay1state=1&relay2state=0&relay3state=0&relay4state=0");

        if (dim >= 26 && dim <= 99)
            doc.Load("http://" + controller + "/state.xml?relay1state=0&relay2state=1&relay3state=0&relay4state=0");

        if(dim <= 25 && dim>0)
            doc.Load("http://" + controller + "/state.xml?relay1state=0&relay2state=0&relay3state=1&relay4state=0");

        return true;
    }
}

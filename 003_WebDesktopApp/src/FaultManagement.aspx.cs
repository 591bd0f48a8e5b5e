/*
 * Sets up the fault management page for the browser. On load it picks the ExtJS version and sets
 * the title, and on the first request it writes a client variable saying whether the user may
 * schedule. Before rendering, it fetches email template names from the server service and emits
 * them as a JavaScript array of pairs, with a fallback default entry, then includes the page
 * scripts.
 */
using System;
using System.Web;
using System.Web.UI;
using WebDesktopApp.OmniaCommunicationService;
using WebDesktopApp.WS_Access;

public class FaultManagement : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        // Subscribed on every request, postbacks included, so the template array and script
        // includes are registered on each render.
        PreRender += FaultManagement_PreRender;
        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "FaultManagementLabel").ToString();
        if (!IsPostBack)
        {
            OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);
            // Defaults to false and becomes true only when the user holds the schedule right.
            string userCanScheduleJS = "var userCanSchedule = false;";
            if (userRights.UserCanAccess("FAULTMANAGEMENT_SCHEDULE"))
            {
                userCanScheduleJS = "var userCanSchedule = true;";
            }
            ((OMNIA)Master).RegisterClientScriptResourceInHeader(userCanScheduleJS, false);
        }
    }

    private void FaultManagement_PreRender(object sender, EventArgs e)
    {
        var scriptListJS = "var templateStoreData = [ ";
        var templateScript = getTemplateStoreData();
        // An empty string, meaning no templates or a failed service call, yields the single
        // default entry so the client array is never empty.
        if (templateScript.Length > 0)
            scriptListJS += templateScript;
        else
            scriptListJS += " [ 'default.html', 'default.html' ] ";
        scriptListJS += " ]; ";

        ((OMNIA)Master).RegisterClientScriptResourceInHeader(scriptListJS, false);

        ScriptManager.RegisterClientScriptInclude(this, GetType(), "OmniaJsonWriter", "Scripts/OmniaJsonWriter.js");
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "i18nFaultManagement", "JavaScriptHandler.ashx?fileId=i18nFaultManagement.js");
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "FaultManagement", "Scripts/FaultManagement.js");
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "OmniaEditableGrid", "Scripts/OmniaEditableGrid.js");
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "OmniaEditableTree", "Scripts/OmniaEditableTree.js");
        ScriptManager.RegisterClientScriptInclude(this, GetType(), "OmniaCheckColumn", "Scripts/OmniaCheckColumn.js");
    }

    private string getTemplateStoreData()
    {
        var result = string.Empty;

        try
        {
            ServerWSContractsClient dataService = new ServerWSContractsClient();
            User currentUser = (User)HttpContext.Current.Session["currentUser"];

            foreach (string template in dataService.RequestEmailTemplate(currentUser._strAuthenticationToken))
            {
                string encodedTemplate = HttpUtility.JavaScriptStringEncode(template);
                // Each template serves as both value and label; for a template named a'b this
                // appends ['a\'b', 'a\'b'],.
                result += " ['" + encodedTemplate + "', '" + encodedTemplate + "'], ";
            }
            if (result.Length > 0)
                result = result.Remove(result.Length - 1);
        }
        catch (Exception ex)
        {
            // The exception is swallowed, so whatever was built before the failure is returned and
            // the page still renders.
            Logger.Error("Unable to contact OmniaServer on Fault Management: " + ex.Message);
        }
        return result;
    }

    public override String GetPageAccessFunctionCode()
    {
        return "FAULTMANAGEMENT_ACCESS";
    }
}

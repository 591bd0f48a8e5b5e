/*
 * Fills a tooltip panel for one roadside unit and wires its diagram, status-report and command
 * links. InitPanel reads the area, code and description, then the live status and user-modified
 * plan from the diagnostic service, and writes them into the labels. It passes the id, a title
 * built from code and description, and the area to InitToolbar. InitToolbar sets each onclick
 * handler and shows each link only when the session's rights allow it for that area.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Summary description for PanelRoadSideUnit.
/// </summary>
public class Controls_PanelRoadSideUnit : ToolTipPanel
{
    protected Label lblPanelType;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkCommandPanel;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkStatusReport;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkStatusGroupDiagram;
    protected Label lblCode;
    protected Label lblCodeValue;
    protected Label lblTypeDescription;
    protected Label lblTypeDescriptionValue;
    protected Label lblStatus;
    protected Label lblStatusValue;
    protected Label lblPlan;
    protected Label lblPlanValue;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Inizializza le info di base della roadside unit
    /// </summary>
    /// <param name="id"></param>
    public void InitPanel(int id)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration configWS = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dtAreas = configWS.GetRoadsideUnitAreas(id);
        // With several area rows the last AreaID wins; with none the area stays -1 for every
        // rights check.
        int        areaid = -1;
        foreach (DataRow r in dtAreas.Rows)
        {
            areaid = (int)r["AreaID"];
        }

        string description = string.Empty;
        string code = string.Empty;
        using (WebDesktopApp.WS_Topology.WS_Topology2 configWS2 = new WebDesktopApp.WS_Topology.WS_Topology2())
        {
            configWS2.GetRoadsideUnitDescription(id, out code, out description);
        }
        
        
        lblTypeDescriptionValue.Text = description;
        lblCodeValue.Text = code;

        int statusFromOnline = 0;
        int planNr = 0;
        DateTime last_date = new DateTime();
        int planUserModInt = 0;
        string planUserModString = "";

        using (WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 diagnosticManagerClient = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2())
        {
            diagnosticManagerClient.GetCurrentRoadsideunitStatusAdvanced(id, out statusFromOnline, out planNr, out last_date, out planUserModInt, out planUserModString);
        }

        #region read status

        // Status 1 reads key "RsuStatus1" from EventResources.
        lblStatusValue.Text = (string)GetGlobalResourceObject("EventResources", String.Format("RsuStatus{0}", statusFromOnline));

        // A zero user-modified plan clears the label; plan 4 named "Night" shows "4 - Night".
        lblPlanValue.Text = planUserModInt != 0 ? planUserModInt.ToString() + " - " + planUserModString : "";

        #endregion

        // Code "R7" and description "Gate" give the title "R7 (Gate)".
        string winTitle = String.Format("{0} ({1})", code, description);
        InitToolbar(id, winTitle, areaid);
    }

    /// <summary>
    /// init delle azioni sulla roadside unit
    /// </summary>
    /// <param name="id"></param>
    /// <param name="winTitle"></param>
    /// <param name="areaid"></param>
    private void InitToolbar(int id, string winTitle, int areaid)
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        string idStr = id.ToString();

        #region Apertura diagramma stati
        // All three links call client functions with the roadside unit id, and each one's
        // visibility depends on its own right for the area.
        string template = "javascript:openSignalGroupDiagramForRoadSideUnit({0});";
        linkStatusGroupDiagram.Attributes["onclick"] = String.Format(template, idStr);
        linkStatusGroupDiagram.Visible = rights.UserCan("SIGNALGROUPDIAGRAM_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion

        #region Apertura report stati
        template = "javascript:openStatusReportForRoadSideUnit({0}, '{1}');";
        // The title is placed inside single quotes in the handler, so it is encoded; otherwise a
        // quote in the code or description would end the literal.
        linkStatusReport.Attributes["onclick"] = String.Format(template, idStr, System.Web.HttpUtility.JavaScriptStringEncode(winTitle));
        linkStatusReport.Visible = rights.UserCan("STATUSREPORT_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion

        #region Apertura pannello comandi
        template = "javascript:openCommandPanelForRoadSideUnit({0});";
        linkCommandPanel.Attributes["onclick"] = String.Format(template, idStr);
        linkCommandPanel.Visible = rights.UserCan("COMMANDPANEL_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion
    }
}

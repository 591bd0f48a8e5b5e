/*
 * Fills a tooltip panel for one lamp and wires its single command link. InitPanel reads the lamp's
 * area from the configuration service and its code, group and controller code from the topology
 * service. It writes these to the labels and then calls InitToolbar with the lamp id and the area.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Summary description for PanelLamp.
/// </summary>
public class Controls_PanelLamp : ToolTipPanel
{
    protected Label lblPanelType;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkCommandPanel;
    protected Label lblTlcCode;
    protected Label lblTlcCodeValue;
    protected Label lblGroup;
    protected Label lblGroupValue;
    protected Label lblLampCode;
    protected Label lblLampCodeValue;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Inizializza le info di base della lampada
    /// </summary>
    /// <param name="id"></param>
    public void InitPanel(int id)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration configWS = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dtAreas = configWS.GetLampAreas(id);
        // With several area rows the last AreaID wins; with none the area stays -1 for the rights
        // check.
        int areaid = -1;
        foreach (DataRow r in dtAreas.Rows)
        {
            areaid = (int)r["AreaID"];
        }

        string lampCode = string.Empty;
        int lampGroup = 0;
        string groupDescription = String.Empty;
        string tlcCode = String.Empty;

        using (WebDesktopApp.WS_Topology.WS_Topology2 configWS2 = new WebDesktopApp.WS_Topology.WS_Topology2())
        {
            configWS2.GetLampDescription(id, out tlcCode, out lampGroup, out groupDescription, out lampCode);
        }
        
        // The group label shows the number alone, or the number and description: group 2 with
        // "North" gives "2 - North".
        lblGroupValue.Text = lampGroup.ToString();
        if (groupDescription != string.Empty)
            lblGroupValue.Text += " - " + groupDescription;
        
        
        lblLampCodeValue.Text = lampCode;
        lblTlcCodeValue.Text = tlcCode;

        InitToolbar(id, areaid);
    }

    /// <summary>
    /// init delle azioni sulla lampada
    /// </summary>
    /// <param name="id"></param>
    /// <param name="areaid"></param>
    private void InitToolbar(int id, int areaid)
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);


        string idStr = id.ToString();

        #region Apertura pannello comandi

        string template = "javascript:openCommandPanelForLamp({0});";
        linkCommandPanel.Attributes["onclick"] = String.Format(template, idStr);
        // The command link is shown only when the session has JUNCTIONVIEW_EDIT at system scope
        // for the lamp's area.
        linkCommandPanel.Visible = rights.UserCan("JUNCTIONVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);

        #endregion
    }
}

/*
 * Fills a tooltip panel for one intersection with values read from web services and sets up its
 * action links. InitPanel turns the intersection id into its controller id, then reads the area,
 * the controller description and the live status, and writes them into the labels. It then hands
 * the controller id, a window title and the area id to InitToolbar. InitToolbar binds each link's
 * onclick to that controller id, shows each guarded link only when the session's rights allow it
 * for the area, and binds the matching external applications to the repeater. Page_Load does
 * nothing, so the labels stay unset unless InitPanel is called.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web;

using WebDesktopApp.WS_Configuration;

/// <summary>
/// Summary description for PanelIntersection.
/// </summary>
public class Controls_PanelIntersection : ToolTipPanel
{
    protected void Page_Load(object sender, EventArgs e)
    {
     
    }

    #region Private Methods

    /// <summary>
    /// Restituisce l'id del controller a partire dall'id dell'incrocio
    /// E' necessario l'id dell'incrocio per l'apertura delle pagine
    /// </summary>
    /// <param name="intersectionId"></param>
    /// <returns></returns>
    private int GetControllerFromIntersection(int intersectionId)
    {
        // The client is disposed as soon as the id comes back. InitPanel uses that controller id
        // as the key for every later lookup and link.
        using (WebDesktopApp.WS_Topology.WS_Topology2 configWS = new WebDesktopApp.WS_Topology.WS_Topology2())
        {
            return configWS.GetControllerFromIntersection(intersectionId);
        }
    }

    #endregion

    protected Label lblPanelType;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkCommandPanel;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkTrafficData;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkStatusReport;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkStatusGroupDiagram;
    protected System.Web.UI.HtmlControls.HtmlGenericControl linkJunctionView;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnlApplications;
    protected Repeater rptApplications;
    protected Label lblCode;
    protected Label lblCodeValue;
    protected Label lblDescription;
    protected Label lblDescriptionValue;
    protected Label lblType;
    protected Label lblTypeValue;
    protected Label lblStatus;
    protected Label lblStatusValue;
    protected Label lblOperationMode;
    protected Label lblOperationModeValue;
    protected Label lblPlan;
    protected Label lblPlanValue;

    #region Public Methods

    /// <summary>
    /// Inizializza le info di base dell'incrocio
    /// </summary>
    /// <param name="intersectionId"></param>
    public void InitPanel(int intersectionId)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration configWS = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dtAreas = configWS.GetIntersectionArea(intersectionId);
        // The area query may return several rows. The loop keeps the AreaID of the last row, and
        // with no rows the area stays -1, which is then passed to every rights check in
        // InitToolbar.
        int areaid = -1;
        foreach (DataRow r in dtAreas.Rows)
        {
            areaid = (int)r["AreaID"];
        }

        bool bCustomMode = false;

        // The setting is compared in lower case, so "True" and "TRUE" also turn it on, and a
        // missing key leaves it off. It only decides whether the modal number and print status are
        // appended to the operation mode.
        if (ConfigurationManager.AppSettings["CustomMode"] != null && ConfigurationManager.AppSettings["CustomMode"].ToLower() == "true")
            bCustomMode = true;

        string description = string.Empty;
        string code = string.Empty;
        string type = string.Empty;
        string codeSICAS = string.Empty;

        // Description and status are looked up by controller, not by intersection, so the
        // intersection id is resolved first.
        int controllerid = GetControllerFromIntersection(intersectionId);

        using (WebDesktopApp.WS_Topology.WS_Topology2 configWS2 = new WebDesktopApp.WS_Topology.WS_Topology2())
        {
            configWS2.GetControllerDescription(controllerid, out codeSICAS, out description, out type);
        }


        lblDescriptionValue.Text = description;
        lblTypeValue.Text = type;
        // When the service returns an empty codeSICAS, the numeric controller id is shown instead:
        // an empty code with controller 42 shows "42". The same text starts the window title.
        string visibleCode = codeSICAS.Length > 0 ? codeSICAS.ToString() : controllerid.ToString();
        lblCodeValue.Text =  visibleCode;

        int currentTimingOperationMode=0;
        int currentStatus=0;
        string faultDescription="";
        string onlineVersion="";
        int modal = 0;
        string print_status="";
        int active_plan=0;
        string active_plang="";

        using (WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 diagnosticManagerClient = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2())
        {
            diagnosticManagerClient.GetCurrentControllerStatusAdvanced(controllerid,
                                                                           out currentStatus,
                                                                           out faultDescription,
                                                                           out currentTimingOperationMode,
                                                                           out onlineVersion,
                                                                           out modal,
                                                                           out print_status,
                                                                           out active_plan,
                                                                           out active_plang);
        }

        
        #region read status

        // The status text is a global resource keyed by the numeric status, so status 3 reads key
        // "TlcStatus3" from EventResources.
        lblStatusValue.Text = (string)GetGlobalResourceObject("EventResources", String.Format("TlcStatus{0}", currentStatus));

            

        lblOperationModeValue.Text = (string)GetGlobalResourceObject("EventResources", String.Format("TlcOpMode{0}", currentTimingOperationMode));
        // The suffix is added only when modal is non-zero and CustomMode is on. Mode text "Auto"
        // with modal 2 and print_status "X" gives "Auto 2 - X", and with an empty print_status
        // gives "Auto 2". With CustomMode off the text is unchanged even for a non-zero modal.
        lblOperationModeValue.Text = modal == 0 ? lblOperationModeValue.Text : (lblOperationModeValue.Text + (!bCustomMode ? "": " " + modal.ToString() + (print_status != ""? " - " + print_status: "")));
            
        // Plan 0 clears the label; plan 5 with name "Peak" shows "5 - Peak".
        lblPlanValue.Text = active_plan != 0 ? active_plan.ToString() + " - " + active_plang : "";
        #endregion

        // Code "A12" and type "T" give "A12 (T)". Only the status report link receives this title.
        string winTitle = String.Format("{0} ({1})", visibleCode, type);
        InitToolbar(controllerid, winTitle, areaid);
    }

    /// <summary>
    /// init delle azioni sugli incroci
    /// </summary>
    /// <param name="id"></param>
    /// <param name="winTitle"></param>
    /// <param name="areaid"></param>
    private void InitToolbar(int id, string winTitle, int areaid)
    {
        // Rights are read from the session once. Each permission is then checked at SYSTEM scope
        // for the area found by InitPanel.
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        string idStr = id.ToString();

        #region Apertura junction view

        // The junction view link gets no rights check here, so its visibility is left as the
        // markup sets it.
        string template = "javascript:openJunctionViewForController({0});";
        linkJunctionView.Attributes["onclick"] = String.Format(template, idStr);

        #endregion

        #region Apertura traficdata
        template = "javascript:openTrafficDataForController({0});";
        linkTrafficData.Attributes["onclick"] = String.Format(template, idStr);
        linkTrafficData.Visible = rights.UserCan("TRAFFICDATA_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion

        #region Apertura diagramma stati
        template = "javascript:openSignalGroupDiagramForController({0});";
        linkStatusGroupDiagram.Attributes["onclick"] = String.Format(template, idStr);
        linkStatusGroupDiagram.Visible = rights.UserCan("SIGNALGROUPDIAGRAM_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion

        #region Apertura report stati
        template = "javascript:openStatusReportForController({0}, '{1}');";
        // The title sits inside single quotes in the handler, so it is JavaScript-string-encoded;
        // a quote in the code or type would otherwise end the string literal.
        linkStatusReport.Attributes["onclick"] = String.Format(template, idStr, HttpUtility.JavaScriptStringEncode(winTitle));
        linkStatusReport.Visible = rights.UserCan("STATUSREPORT_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion

        #region Apertura pannello comandi
        template = "javascript:openCommandPanelForController({0});";
        linkCommandPanel.Attributes["onclick"] = String.Format(template, idStr);
        linkCommandPanel.Visible = rights.UserCan("COMMANDPANEL_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid);
        #endregion

        // Without this right the repeater is never bound and lists nothing.
        if (rights.UserCan("EXTERNALAPPLICATION_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaid))
        {
            ArrayList objTable = new ArrayList();
            foreach (Hashtable row in ExternalApplicationsObject.ReadFromSession(Session).Data)
            {
                // Both intersection and controller rows are accepted, and both are matched below
                // against the controller id, not the intersection id.
                int objectType = int.Parse(row["ObjectTypeID"].ToString());

                //OBJECT_TYPE  = 3 --> INTERSECTION
                if (objectType == (int)OmniaUserRights.OBJECT_TYPE.INTERSECTION
                    || objectType == (int)OmniaUserRights.OBJECT_TYPE.CONTROLLER)
                {
                    // The match compares text, so ObjectID must equal the controller id as written
                    // by int.ToString.
                    if (row["ObjectID"].ToString() == (id.ToString()))
                    {
                        // The application's entry is looked up in the session's application table
                        // by the row's ApplicationKey.
                        Hashtable app = (Hashtable)ExternalApplication.ReadFromSession(Session).Data[row["ApplicationKey"]];

                        // The row is cloned so that adding Description does not change the
                        // Hashtable held in the session. A row that already has a Description key
                        // would make Add throw.
                        Hashtable apro = (Hashtable)row.Clone();
                        apro.Add("Description", app["Description"]);
                        
                        objTable.Add(apro);
                    }
                }
            }

            // Each bound item is a Hashtable holding the row's keys plus the application's
            // Description.
            rptApplications.DataSource = objTable;
            rptApplications.DataBind();
        }
    }

    #endregion
}

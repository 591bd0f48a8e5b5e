/*
 * Code-behind for the plan library page, with static web methods that client script calls. On the
 * first request, Page_Load configures the OMNIA master and the center and west layout regions and
 * attaches a PreRender handler, which then adds the Toast, i18n and page scripts to the header.
 * The read methods fetch plan types or plans from the WS_Status2 service and turn each DataTable
 * row into a small object array, so the client receives an array of arrays. SavePlan and
 * ActivatePlans first check the PLAN_LIBRARY edit right from the session and return false without
 * calling any service when the right is missing.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.Services;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp.WS_Configuration;

/// <summary>
/// Page class on OMNIAPage; it supplies the access code PLAN_LIBRARY_ACCESS and hosts the plan
/// library web methods.
/// </summary>
public class PlanLibrary : OMNIAPage
{
    /// <summary>
    /// West panel control; it is set up only on the first request, for the plan library context.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    protected void Page_Load(object sender, EventArgs e)
    {
        //==================================================================
        // Page renders on client config 
        //================================================================== 
        this.PreRender += new EventHandler(PlanLibrary_PreRender);

        // The cast throws InvalidCastException if the page runs under a master that is not OMNIA.
        OMNIA myMaster = (OMNIA)Master;

        // ============================================================================
        // Optional master configuration params:
        //      FrameWorkVersion                        which version of ext v341 or previous
        //-----------------------------------------------------------------------------
        // Optional master methods:
        //      RegisterClientScriptResourceInHeader    to use to register new js libraries or css to be added to header
        // ============================================================================
        myMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        // ==============================================================================
        // Client page templates config
        // ==============================================================================

        this.Layout.RenderAnyWay = true;
        // The center region is made visible and set to a border layout with scrolling off, on
        // postbacks too.
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        if (!IsPostBack)
        {
            // _UserCanEdit is written to the header only when the user holds the edit right;
            // otherwise the client script never defines it.
            if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("PLAN_LIBRARY"))
            {
                myMaster.RegisterClientScriptResourceInHeader("var _UserCanEdit = true;", false);
            }
                        
            //==================================================================
            //Traffic element presentation settings
            //================================================================== 
            this.Layout.WestRegion.TitleBar = false;
            this.Layout.WestRegion.AutoScroll = false;
            this.Layout.WestRegion.Visible = true;
            // GetGlobalResourceObject returns null when the key is missing, and ToString would
            // then throw NullReferenceException.
            this.Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
            this.Layout.WestRegion.Width = 238;
            this.Layout.WestRegion.Collapsible = true;
            this.Layout.WestRegion.Collapsed = false;

            //==================================================================
            //Traffic element control
            //================================================================== 
            _westPanel.PanelContext = "planlibrary";
            // Only the traffic panel is shown, with the roadside unit folder and without the
            // detection unit folder.
            _westPanel.ShowOnlyTrafficPanel = true;
            _westPanel.ShowDetectionUnitFolder = false;
            _westPanel.ShowRoadsideUnitFolder = true;

            // Dummy container to avoid fuzzy rendering
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }

    }

    /// <summary>
    /// Runs after Page_Load; on the first request it adds scripts to the header after the layout
    /// and rights script are set.
    /// </summary>
    private void PlanLibrary_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA myMaster = (OMNIA)Master;

            // ============================================================================
            // Add extra resources to header only once for javascript handler to cache them all together
            // ============================================================================
            myMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            // The i18n strings come through JavaScriptHandler.ashx rather than as a static file
            // path.
            myMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nPlanLibrary.js");

            // ============================================================================
            // Register page javascript file
            // ============================================================================
            myMaster.RegisterClientScriptResourceInHeader("Scripts/PlanLibrary.js?refresh");
            
        }

    }

    /// <summary>
    /// Returns a fixed access function code for this page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return @"PLAN_LIBRARY_ACCESS";
    }

    #region web methods
    [WebMethod]
    public static object[][] GetControllerPlanTypes()
    {
        WebDesktopApp.WS_Status.WS_Status2 WSStatus = new WebDesktopApp.WS_Status.WS_Status2();
        ArrayList results = new ArrayList();
        try
        {
            using (DataTable Types = WSStatus.PLGetControllerPlanTypes())
            {
                if (Types != null)
                {
                    for (int i = 0; i < Types.Rows.Count; i++)
                    {
                        DataRow type = Types.Rows[i];

                        int Id = -1;
                        string Name = string.Empty;

                        // A DBNull id leaves Id at -1, and the check below then drops the row.
                        if (type["ControllerPlanTypeId"] != DBNull.Value)
                        {
                            Id = Convert.ToInt32(type["ControllerPlanTypeId"]);

                        }
                        if (type["Name"] != DBNull.Value)
                        {
                            Name = Convert.ToString(type["Name"]);
                        }
                        // A row is kept only with a non-negative id and a non-empty name; a row
                        // with id 0 and an empty name is skipped.
                        if (Id >= 0 && !string.IsNullOrEmpty(Name))
                        {
                            object[] item = new object[2];
                            item[0] = Id;
                            item[1] = Name;

                            results.Add(item);
                        }
                    }
                }
            }
        }
        catch
        {

            return null;
        }
        // ToArray with typeof(object[]) builds a real object[][], so the cast succeeds; a plain
        // ToArray() would give object[] and the cast would fail.
        return (object[][])results.ToArray(typeof(object[]));
    }

    [WebMethod]
    public static object[][] GetPlansFromControllerId(string sControllerId)
    {
        WebDesktopApp.WS_Status.WS_Status2 WSStatus = new WebDesktopApp.WS_Status.WS_Status2();

        int iControllerId = 0;

        try
        {
            // A null, non-numeric or out-of-range id makes int.Parse throw, and the method returns
            // null.
            iControllerId = int.Parse(sControllerId);

        }
        catch
        {
            return null;
        }

        // Unlike the parse, the service call and row reading are not wrapped in try, so their
        // exceptions reach the caller.
        DataTable PlansTable = WSStatus.PLGetPlansFromControllerId(iControllerId);

        ArrayList results = new ArrayList();
        if (PlansTable != null)
        {

            for (int i = 0; i < PlansTable.Rows.Count; i++)
            {
                DataRow aPlan = PlansTable.Rows[i];

                string NAME = "";
                string FULLNAME = "";
                string PROGRESS = "";
                string CYCLELENGTH = "";
                string OFFSET = "";
                string HERITATEDFROM = "";

                if (aPlan["Name"] != DBNull.Value)
                {
                    NAME = aPlan["Name"].ToString();
                }
                // FULLNAME reads the same Name column as NAME, so item[1] and item[2] are always
                // equal.
                if (aPlan["Name"] != DBNull.Value)
                {
                    FULLNAME = aPlan["Name"].ToString();
                }
                if (aPlan["ProgressID"] != DBNull.Value)
                {
                    PROGRESS = aPlan["ProgressID"].ToString();
                }
                if (aPlan["CycleLength"] != DBNull.Value)
                {
                    CYCLELENGTH = aPlan["CycleLength"].ToString();
                }
                if (aPlan["OffSet"] != DBNull.Value)
                {
                    OFFSET = aPlan["OffSet"].ToString();
                }
                if (aPlan["Type"] != DBNull.Value)
                {
                    HERITATEDFROM = aPlan["Type"].ToString();
                }

                object[] item = new object[7];
                // ID has no DBNull check; DBNull.ToString() yields "", so a null ID becomes an
                // empty string.
                item[0] = aPlan["ID"].ToString();
                item[1] = NAME;
                item[2] = FULLNAME;
                item[3] = PROGRESS;
                item[4] = CYCLELENGTH;
                item[5] = OFFSET;
                item[6] = HERITATEDFROM;

                results.Add(item);
            }

        }
        return (object[][])results.ToArray(typeof(object[]));

    }

    [WebMethod]
    public static object[][] GetPlansFromRoadsideUnitId(string sRoadsideUnitId)
    {
        WebDesktopApp.WS_Status.WS_Status2 WSStatus = new WebDesktopApp.WS_Status.WS_Status2();
       
        int iRoadsideUnitId = 0;

        try
        {
            iRoadsideUnitId = int.Parse(sRoadsideUnitId);

        }
        catch
        {
            return null;
        }

        DataTable PlansTable = WSStatus.PLGetPlansFromRoadsideUnitId(iRoadsideUnitId);

        ArrayList results = new ArrayList();
        if (PlansTable != null)
        {

            for (int i = 0; i < PlansTable.Rows.Count; i++)
            {
                DataRow aPlan = PlansTable.Rows[i];

                string NAME = "";
                string FULLNAME = "";
                string PROGRESS = "";
                string CYCLELENGTH = "";
                string OFFSET = "";
                string HERITATEDFROM = "";

                if (aPlan["Name"] != DBNull.Value)
                {
                    NAME = aPlan["Name"].ToString();
                }
                if (aPlan["Name"] != DBNull.Value)
                {
                    FULLNAME = aPlan["Name"].ToString();
                }
                if (aPlan["ProgressID"] != DBNull.Value)
                {
                    PROGRESS = aPlan["ProgressID"].ToString();
                }
                if (aPlan["CycleLength"] != DBNull.Value)
                {
                    CYCLELENGTH = aPlan["CycleLength"].ToString();
                }
                if (aPlan["OffSet"] != DBNull.Value)
                {
                    OFFSET = aPlan["OffSet"].ToString();
                }

                object[] item = new object[7];
                item[0] = aPlan["ID"].ToString();
                item[1] = NAME;
                item[2] = FULLNAME;
                item[3] = PROGRESS;
                item[4] = CYCLELENGTH;
                item[5] = OFFSET;
                // HERITATEDFROM is never assigned in this method, so item[6] is always "".
                item[6] = HERITATEDFROM;

                results.Add(item);
            }

        }
        return (object[][])results.ToArray(typeof(object[]));

    }

    [WebMethod(EnableSession = true)]
    public static bool SavePlan(int objectId, string name, string offset, bool isController, int progressID, int parentID, string cycleLength, string command, int controllerPlanTypeID)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCanEdit("PLAN_LIBRARY"))
        {
            return false;
        }
        // Only the exact, case-sensitive "delete" sets the delete flag; any other value is an
        // update. A null command throws NullReferenceException.
        bool delete = (command.Equals("delete")) ? true : false;

        // The current user comes from session key "currentUser"; if it is absent, reading _iUserID
        // below throws.
        WebDesktopApp.WS_Access.User user = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

        WebDesktopApp.WS_Status.WS_Status2 WSStatus = new WebDesktopApp.WS_Status.WS_Status2();


        if (isController)
        {
            // A controller plan needs a name, so an empty or null name returns false before the
            // service is called.
            if (String.IsNullOrEmpty(name))
            {
                return false;
            }
            return WSStatus.PLUpdateControllerPlan(objectId, name, user._iUserID, progressID, parentID, offset, cycleLength, delete, controllerPlanTypeID);
        }
        else
        {
            string n = null;
            string o = null;
            // For roadside unit plans, empty name and offset are sent as null rather than "".
            // cycleLength is passed through unchanged.
            if (!String.IsNullOrEmpty(name))
            {
                n = name;
            }
            if (!String.IsNullOrEmpty(offset))
            {
                o = offset;
            }
            return WSStatus.PLUpdateRoadsideUnitPlan(objectId, n, o, user._iUserID, progressID, parentID, cycleLength, delete);
        }
    }

    [WebMethod(EnableSession = true)]
    public static bool ActivatePlans()
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCanEdit("PLAN_LIBRARY"))
        {
            return false;
        }
        WebDesktopApp.WS_Configuration.WS_Configuration WSConfiguration = new WebDesktopApp.WS_Configuration.WS_Configuration();
        return WSConfiguration.PLActivatePlans();
    }

    
    #endregion
}

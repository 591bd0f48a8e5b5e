/*
 * Holds the filter for a device status report: a start and end date, a list of chosen statuses,
 * and a row of page links. On the first request the status drop-down is filled from the diagnostic
 * web service and its labels are translated. After that, each status the user picks is added to
 * two text boxes, one holding IDs and one holding labels. The Refresh button raises FilterUpdated
 * so the host can call GetFilter. The host sets PageCount, and the page links then raise
 * SelectedPageChanged. ObjectType is kept in ViewState and should be set before the first load,
 * because it decides how the drop-down is filled, whether the status panels show and which time
 * field the filter uses.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp.WS_Diagnostic;

public partial class Controls_DeviceStatusFilter : System.Web.UI.UserControl
{
    protected UpdatePanel _upStatusFilter;
    protected Controls_DateTimePicker _dtStart;
    protected Panel _pShowStatusFilter;
    protected DropDownList ddStatusList;
    protected ImageButton imgbtnDeleteSelection;
    protected Button btnRefresh;
    protected PlaceHolder _phPages;
    protected UpdateProgress _upProgress;
    protected Label lblAutoUpdate;
    protected Controls_DateTimePicker _dtEnd;
    protected Panel _pShowStatusFilter2;
    protected TextBox txtSelectedStatus;
    protected TextBox txtSelectedIDStatus;
    /// <summary>
    /// Value given to the placeholder first row of the drop-down. SelectedValue is compared with it
    /// as a string, so choosing the placeholder adds nothing to the selection.
    /// </summary>
    public const string STR_UNSELECTED_ELEMENT = "-1000";

    public event EventHandler FilterUpdated;
    public event EventHandler SelectedPageChanged;

    /// <summary>
    /// Kept in ViewState so it survives postbacks; it reads as an empty string until it is set. The
    /// value "alarms" hides the status panels and makes the filter use AlarmTime.
    /// </summary>
    public string ObjectType
    {
        get
        {
            string type = "";
            if (ViewState["_strFilterObjectType"] != null)
                type = ViewState["_strFilterObjectType"].ToString();
            return type;
        }
        set
        { ViewState["_strFilterObjectType"] = value; }
    }

    /// <summary>
    /// Showing or hiding the filter always sets both panels together, so they cannot get out of
    /// step.
    /// </summary>
    protected bool StatusFilterVisible
    {
        get
        { return _pShowStatusFilter.Visible; }
        set
        { _pShowStatusFilter.Visible = _pShowStatusFilter2.Visible = value; }
    }

    /// <summary>
    /// Number of page links SetPager draws; 0 when not set, which also hides the pager.
    /// </summary>
    public int PageCount
    {
        get
        {
            if (ViewState["_iPageCount"] == null)
                return 0;
            else
                return Convert.ToInt32(ViewState["_iPageCount"]);
        }
        set
        { ViewState["_iPageCount"] = value; }
    }


    /// <summary>
    /// Zero-based index of the current page, shown in bold rather than as a link; 0 when not set.
    /// </summary>
    public int SelectedPageIndex
    {
        get
        {
            if (ViewState["_iSelectedPageIndex"] == null)
                return 0;
            else
                return Convert.ToInt32(ViewState["_iSelectedPageIndex"]);
        }
        set
        { ViewState["_iSelectedPageIndex"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
		// Both scripts are registered on every request, async postbacks included, so the client
		// handlers stay wired after each partial update.
		ScriptManager.RegisterClientScriptInclude(this, this.GetType(), "DeviceStatusFilterInclude", "scripts/DeviceStatusFilter.js");
		ScriptManager.RegisterStartupScript(this, this.GetType(), "DeviceStatusFilterStartup", GetInitClientScript(), true);
		
		// The drop-down is filled only on the first request; on later requests its items come back
		// from ViewState.
		if (!IsPostBack)
        {
            InitFilter();
            if (ObjectType == "alarms")
            {
                StatusFilterVisible = false;
            }
        }
        else
        {
            // The page links are built dynamically, so they are rebuilt on each postback before
            // events are handled; without them, a pager link's Click would find no control and
            // would not fire.
            SetPager();
        }
    }

    protected string GetInitClientScript()
    {
        return(@"
			var prm = Sys.WebForms.PageRequestManager.getInstance();
			prm.add_initializeRequest(InitializeRequestStatusFilter);
			prm.add_endRequest(EndRequestStatusFilter);

			_strProgressID='" + _upProgress.ClientID + @"';
			_btnRefreshID='" + btnRefresh.ClientID + @"';
		");
	}

    public void InitFilter()
    {
        string strTableName = string.Empty;
        try
        {
            WS_Diagnostic2 DiagnosticManager = new WS_Diagnostic2();
            OMNIA_workDataSet statusDS = DiagnosticManager.GetObjectStatusList(ObjectType, ref strTableName);
            // Column 0 of the returned table becomes the item value and column 1 the shown text.
            ddStatusList.DataValueField = statusDS.Tables[strTableName].Columns[0].ColumnName;
            ddStatusList.DataTextField = statusDS.Tables[strTableName].Columns[1].ColumnName;

            // The placeholder row is made before TranslateData runs and is inserted only
            // afterwards, so its resource label is not sent through TranslateString and gets no
            // '*' mark. This assumes the table has columns named Description and StatusID.
            DataRow allItem = statusDS.Tables[strTableName].NewRow();
            allItem["Description"] = GetGlobalResourceObject("WebResources", "UnselectedLabel");
            allItem["StatusID"] = STR_UNSELECTED_ELEMENT;

            string[] strFields = new string[] { "Description" };
            TranslateData(ref statusDS, strTableName, strFields);

            DataTable dt = statusDS.Tables[strTableName];
            // Inserted at index 0 so the placeholder is the default selected item, and
            // imgbtnDeleteSelection_Click can return to it with SelectedIndex = 0.
            dt.Rows.InsertAt(allItem, 0);

            ddStatusList.DataSource = dt;
            ddStatusList.DataBind();

        }
        catch
        {
        }
    }

    public void TranslateData(ref OMNIA_workDataSet omniadataset, string strTableName, string[] FieldsToTranslate)
    {
        try
        {
            foreach (string fieldstr in FieldsToTranslate)
            {
                // ReadOnly is cleared on each listed column so the translated text can be written
                // back into rows that came from the service.
                omniadataset.Tables[strTableName].Columns[fieldstr].ReadOnly = false;
                foreach (DataRow tmprow in omniadataset.Tables[strTableName].Rows)
                {
                    try
                    {
                        // Each row has its own try, so a row that fails to translate keeps its
                        // value and the loop goes on to the next row.
                        tmprow[fieldstr] = TranslateString(tmprow[fieldstr].ToString().Trim());
                    }
                    catch
                    {
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Looks up the text as a key, first in this control's local resources and then in the global
    /// WebResources file. A key that is missing in both throws when ToString is called, which moves
    /// the lookup to the next fallback.
    /// </summary>
    public string TranslateString(string strStringToTranslate)
    {
        try
        {
            return GetLocalResourceObject(strStringToTranslate).ToString();
        }
        catch
        {
            try
            {
                return GetGlobalResourceObject("WebResources", strStringToTranslate).ToString();
            }
            catch
            {
                // When no translation is found, a '*' is added to the text to mark it, but only
                // once. For example, "Active" becomes "Active*", "Active*" stays as it is, and an
                // empty string is returned empty.
                if (strStringToTranslate.Length > 0)
                {
                    if (strStringToTranslate[strStringToTranslate.Length - 1] != '*')
                    {
                        return strStringToTranslate + "*";
                    }
                    else
                    {
                        return strStringToTranslate;
                    }
                }
                else
                {
                    return strStringToTranslate;
                }
            }
        }
    }

    protected void ddStatusList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddStatusList.SelectedValue != STR_UNSELECTED_ELEMENT)
        {
            // Keeps two parallel lists. Picking the status with ID 3 and then the one with ID 5
            // gives txtSelectedIDStatus "3,5" and labels joined with ", ".
            if (txtSelectedIDStatus.Text.Length > 0)
            {
                txtSelectedIDStatus.Text += "," + ddStatusList.SelectedValue;
                txtSelectedStatus.Text += ", " + ddStatusList.Items[ddStatusList.SelectedIndex].Text;
            }
            else
            {
                txtSelectedIDStatus.Text = ddStatusList.SelectedValue;
                txtSelectedStatus.Text = ddStatusList.Items[ddStatusList.SelectedIndex].Text;
            }
        }
    }
    protected void imgbtnDeleteSelection_Click(object sender, ImageClickEventArgs e)
    {
        txtSelectedIDStatus.Text = string.Empty;
        txtSelectedStatus.Text = string.Empty;
        // Clears both lists and puts the drop-down back on the placeholder row.
        ddStatusList.SelectedIndex = 0;
    }
    protected void btnRefresh_Click(object sender, EventArgs e)
    {
        // The host gets the Refresh button as sender, not this control.
        if (FilterUpdated != null)
            FilterUpdated(sender, e);
    }

    public StatusReportFilter GetFilter()
    {
        StatusReportFilter filter = new StatusReportFilter();
        filter.DateStart = _dtStart.InputedDateTime;
        filter.DateFinish = _dtEnd.InputedDateTime;
        filter.TimeFieldName = GetTimeFieldName();
        // When nothing is selected, StatusList and StatusListDescription are left at the values
        // StatusReportFilter gets from its constructor.
        if (txtSelectedIDStatus.Text.Length > 0)
        {
            filter.StatusList = txtSelectedIDStatus.Text;
            filter.StatusListDescription = txtSelectedStatus.Text;
        }
        return filter;
    }
    protected string GetTimeFieldName()
    {
        if (ObjectType == "alarms")
        {
            return "AlarmTime";
        }
        else
        {
            return "StatusTime";
        }
    }

    public void SetPager()
    {
        // Rebuilt from scratch each time; Clear stops links from a previous build from being added
        // twice.
        _phPages.Visible = PageCount > 0;

        _phPages.Controls.Clear();
        for (int i = 0; i < PageCount; i++)
        {
            if (i == SelectedPageIndex)
            {
                Literal lit = new Literal();
                lit.Text = "<b>" + (i + 1).ToString() + "</b>";
                _phPages.Controls.Add(lit);
            }
            else
            {
                LinkButton link = new LinkButton();
                link.Text = (i + 1).ToString(); ;
                // The "pager_" + index ID is what lb_Click reads back to find the page. It also
                // keeps the ID stable across postbacks, so the event reaches the rebuilt link.
                link.ID = "pager_" + i.ToString();
                link.Click += new EventHandler(lb_Click);
                _phPages.Controls.Add(link);

                // Each link is registered as an async trigger, so a click refreshes the update
                // panel instead of posting back the whole page.
                AsyncPostBackTrigger trigger = new AsyncPostBackTrigger();
                trigger.ControlID = link.ID;
                trigger.EventName = "Click";
                _upStatusFilter.Triggers.Add(trigger);
            }

            Literal spacingLit = new Literal();
            spacingLit.Text = "&nbsp;";
            _phPages.Controls.Add(spacingLit);
        }
        _upStatusFilter.Update();
    }

    protected void lb_Click(object sender, EventArgs e)
    {

        LinkButton button = (LinkButton)sender;
        // Removes the 6-character "pager_" prefix, so the ID "pager_12" selects page index 12,
        // which is shown as page 13.
        SelectedPageIndex = Convert.ToInt32(button.ID.Substring(6, button.ID.Length - 6));
        if (SelectedPageChanged != null)
            SelectedPageChanged(this, new EventArgs());
        // Built again after the index changes, because Page_Load built the pager with the old
        // index before this handler ran.
        SetPager();
    }
}

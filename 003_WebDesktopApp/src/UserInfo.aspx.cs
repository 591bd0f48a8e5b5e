/*
 * Shows the signed-in user's account in four Ext JS 3.4 tabs: login details, a change-password
 * form, the user's roles per area, and a file-export preference. Page_Load runs on every request,
 * sets localized labels and hides both message panels. On the first request only, the PreRender
 * handler builds the tab script and fills the display fields, repeater and dropdown from
 * CurrentUser and the WS_Access2 service. The two save buttons post back and call ChangePassword
 * or SavePreferences, which report their outcome by showing the matching message panel. The
 * read-only properties expose the fields that SetUserDetail fills.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp;
using System.Data;

public partial class UserInfo : OMNIAPage
{
    /// <summary>
    /// Filled by SetUserDetail on the first request only; on a postback the new page instance
    /// leaves these at their initial values.
    /// </summary>
    private string _userName = string.Empty;
    private string _userFullName = string.Empty;
    private string _userRoles = string.Empty;
    private string _EMail = string.Empty;
    /// <summary>
    /// MinValue marks that no login time has been loaded; LastLogin turns it into an empty string.
    /// </summary>
    private DateTime _lastLogin = DateTime.MinValue;
    private int _loginCount = 0;

    // Form controls
    protected System.Web.UI.WebControls.Localize lblUserName;
    protected System.Web.UI.WebControls.Localize lblUserFullName;
    protected System.Web.UI.WebControls.Localize lblLastLogin;
    protected System.Web.UI.WebControls.Localize lblLoginCount;
    protected System.Web.UI.WebControls.Localize lblEMail;

    // Change password
    protected System.Web.UI.UpdatePanel UpdatePanelPassword;
    protected System.Web.UI.WebControls.Localize lblNewPassword;
    protected System.Web.UI.WebControls.TextBox txtNewPassword;
    protected System.Web.UI.WebControls.Localize lblRetypePassword;
    protected System.Web.UI.WebControls.TextBox txtRetypePassword;
    protected System.Web.UI.WebControls.Panel pnlMessage;
    protected System.Web.UI.WebControls.Label lblMessage;
    protected System.Web.UI.WebControls.Button btnSave;

    // Permissions
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnlRoles;
    protected System.Web.UI.WebControls.Repeater rptRoles;

    // Preferences
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Localize lblFileExport;
    protected System.Web.UI.WebControls.DropDownList ddlFileExport;
    protected System.Web.UI.WebControls.Panel pnlMessagePreferences;
    protected System.Web.UI.WebControls.Label lblMessagePreferences;
    protected System.Web.UI.WebControls.Button btnSavePreferences;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The component is named tabs, matching the global variable declared by the script from
        // BuildTabPanel.
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("tabs", "tabs"));
        Layout.RenderAnyWay = true;

        PreRender += new EventHandler(UserInfo_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        // Initially the messages are not visible
        pnlMessage.Visible = false;
        // Hidden on every request, so a message shows only after a save handler makes its panel
        // visible again. Those handlers run later in the same request.
        pnlMessagePreferences.Visible = false;

        // Display the general user information

        lblUserName.Text = GetGlobalResourceObject("SystemSettings", "UserNameLabel").ToString();
        lblUserFullName.Text = GetGlobalResourceObject("SystemSettings", "UserFullNameLabel").ToString();
        lblLastLogin.Text = GetGlobalResourceObject("SystemSettings", "LastLoginLabel").ToString();
        lblLoginCount.Text = GetGlobalResourceObject("SystemSettings", "LoginCountLabel").ToString();
        lblEMail.Text = GetGlobalResourceObject("SystemSettings", "eMail").ToString();

        // Display the change password section
        lblNewPassword.Text = GetGlobalResourceObject("SystemSettings", "NewPasswordLabel").ToString();
        lblRetypePassword.Text = GetGlobalResourceObject("SystemSettings", "RetypePasswordLabel").ToString();

        // Display the preferences section
        lblFileExport.Text = GetGlobalResourceObject("SystemSettings", "FileExportLabel").ToString();
        // Only the texts of the first two items are set here; their values are left unchanged and
        // are matched in SetUserDetail against the user's export setting.
        ddlFileExport.Items[0].Text = GetGlobalResourceObject("MenuResources", "Default").ToString();
        ddlFileExport.Items[1].Text = GetGlobalResourceObject("SystemSettings", "eMail").ToString();
        btnSavePreferences.Text = GetGlobalResourceObject("SystemSettings", "BtnSave").ToString();
    }

    void UserInfo_PreRender(object sender, EventArgs e)
    {
        // Tabs and user details are built only on the first request; postbacks from the save
        // buttons skip this.
        if (!IsPostBack)
        {
            ((OMNIA)Master).RegisterClientStyleResourceInHeader("Css/UserInfo.css");
            BuildTabPanel();                   
            SetUserDetail();
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        ChangePassword();        
    }

    protected void btnSavePreferences_Click(object sender, EventArgs e)
    {
        SavePreferences();
    }

    /// <summary>
    /// Hides an earlier save message once the user picks a different export option.
    /// </summary>
    protected void ddlFileExport_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnlMessagePreferences.Visible = false;
    }

    #region Properties

    public string UserName
    {
        get { return _userName; }
    }

    public string UserFullName
    {
        get { return _userFullName; }
    }

    public string UserRoles
    {
        get { return _userRoles; }
    }

    public string LastLogin
    {
        get
        {
            // An unset time gives an empty string; any other value is formatted with the standard
            // full date, short time pattern of the current culture.
            if (_lastLogin == DateTime.MinValue)
                return string.Empty;
            else
                return _lastLogin.ToString("f");
        }
    }

    public int LoginCount
    {
        get { return _loginCount; }
    }

    public override string GetPageAccessFunctionCode()
    {
        return null;
    }
    
    public string EMail
    {
        get { return _EMail; }
    }
    #endregion

    #region Private methods

    private void BuildTabPanel()
    {
        string loginInfoText = (string)GetLocalResourceObject("LoginInfo");
        string changePasswordText = (string)GetLocalResourceObject("ChangePassword");
        string permissionsText = (string)GetLocalResourceObject("Permissions");
        string preferencesText = (string)GetLocalResourceObject("Preferences");

        // Tab titles come from local resources and are inserted as they are into single-quoted
        // literals. Each contentEl names an element id in the page whose content becomes that tab.
        // activeTab 0 opens the login information tab first.
        string js = @"
			//x-panel-body
            var tabs = new Ext.TabPanel({
                activeTab: 0,
				autoScroll : false,
				autoHeight: false,
				/*bodyStyle: 'overflow:hidden',*/
                /*frame:true,*/
                /*defaults:{autoHeight: true},*/
                items:[
                    {contentEl:'loginInfo', title: '" + loginInfoText + @"'},
                    {contentEl:'changePassword', title: '" + changePasswordText + @"'},
                    {contentEl:'panelRoles', title: '" + permissionsText + @"'},
                    {contentEl:'panelPreferences', title: '" + preferencesText + @"'}
                ]
            });
			/*
			var tabs = new Ext.Panel({
				region: 'center',
				items: [userInfo]
			})*/
            ";
        
        ((OMNIA)Master).RegisterClientScriptResourceInHeader(js, false);
    }

    private void ChangePassword()
    {
        string newPassword = txtNewPassword.Text;
        string confirmPassword = txtRetypePassword.Text;

        // Shown before validation so that each outcome below, including the early returns,
        // displays its message.
        pnlMessage.Visible = true;

        // The password should not be empty
        if (newPassword.Trim() == string.Empty)
        {
            // Trim makes a whitespace-only entry count as empty, although a password that passes
            // is sent untrimmed.
            lblMessage.Text = (string)GetLocalResourceObject("MsgEmptyPassword");
            return;
        }

        // Password and confirm password should match
        if (newPassword != confirmPassword)
        {
            lblMessage.Text = (string)GetLocalResourceObject("MsgPasswordDontMatch");
            return;
        }

        // Clear the password fields
        txtNewPassword.Text = string.Empty;
        // Cleared once both checks pass, so the fields are emptied before the service call,
        // whatever its result.
        txtRetypePassword.Text = string.Empty;

        // Update the password
        bool result;
        using (WebDesktopApp.WS_Access.WS_Access2 webService = new WebDesktopApp.WS_Access.WS_Access2())
        {
            // The returned flag is the only failure signal checked; false shows the generic
            // unknown-error message.
            result = webService.ChangePassword(this.UserID, newPassword);
        }

        if (!result)
        {
            lblMessage.Text = (string)GetLocalResourceObject("MsgUnknownError");
            return;
        }

        lblMessage.Text = (string)GetLocalResourceObject("MsgPasswordChanged");
    }

    private void SavePreferences() 
    {
        // Parses the selected item's value as the numeric export option sent to the service and
        // stored on the session user.
        int fileExport = int.Parse(this.ddlFileExport.SelectedValue);
        bool result;
        using (WebDesktopApp.WS_Access.WS_Access2 webService = new WebDesktopApp.WS_Access.WS_Access2())
        {
            result = webService.UpdateUserPreferences(this.UserID, fileExport);
        }

        pnlMessagePreferences.Visible = true;
        if (!result)
        {
            lblMessagePreferences.Text = (string)GetLocalResourceObject("MsgUnknownError");
            return;
        }

        // The success text is taken from the MapView global resources.
        lblMessagePreferences.Text = (string)GetGlobalResourceObject("MapView", "ObjectSavedSuccessfully");

        // Update the preference in the current user
        
        WebDesktopApp.WS_Access.User currUser = ((WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"]);
        // Updates the user object held in session under currentUser, so later reads of it in this
        // session see the new choice.
        currUser._intFileExport = fileExport;
    }

    private void SetUserDetail()
    {
        WebDesktopApp.WS_Access.User user = this.CurrentUser;
        // Roles are stored as id strings; each is turned into a display name below.
        string[] userRoleIds = user._vUserRoles;

        _userName = user._strUsername;
        _userFullName = user._strFirstName + " " + user._strLastName;
        _EMail = user._strEMail;

        // Display the roles for this user
        _userRoles = string.Empty;
        foreach (string roleId in userRoleIds)
        {
            // Looks up role_ plus the id in EventResources and falls back to the raw id when no
            // entry exists. Example: ids 1 and 7 with only role_1 defined give the role_1 text,
            // then 7, each followed by a comma and a space.
            string roleName = (string)GetGlobalResourceObject("EventResources", "role_" + roleId);
            if (roleName == null)
                roleName = roleId;

            _userRoles = _userRoles + roleName + ", ";
        }

        // Drops the trailing comma and space left by the loop; an empty role list leaves an empty
        // string.
        int len = _userRoles.Length;
        if (len > 0)
            _userRoles = _userRoles.Substring(0, (len - 2));

        using (WebDesktopApp.WS_Access.WS_Access2 webService = new WebDesktopApp.WS_Access.WS_Access2())
        {
            // Fills _lastLogin and _loginCount through out parameters.
            webService.GetUserLoginInfo(this.UserID, out _lastLogin, out _loginCount);
        }

        // Display the roles that the user has access to
        WebDesktopApp.WS_Access.WS_Access2 wsAccess = new WebDesktopApp.WS_Access.WS_Access2();
        // The AreaType codes in the returned table are translated into an added column before the
        // table is bound to the repeater, so the repeater can show text rather than codes.
        DataTable table = wsAccess.GetURUserRoles(this.UserID);
        
        table.Columns.Add("AreaTypeTranslated", typeof(string));

        foreach (DataRow row in table.Rows)
        {
            row["AreaTypeTranslated"] = GetTranslatedAreaType(row);
        }

        rptRoles.DataSource = table;
        rptRoles.DataBind();

        // Select the default file export in the dropdown list
        ddlFileExport.SelectedValue = user._intFileExport.ToString().Trim(); 
    }

    /// <summary>
    /// Maps an AreaType code to a localized menu label. Example: 3 gives the CCTVLabel text, while
    /// codes without a case, such as 7, return an empty string. The cast requires the column to
    /// hold a boxed int.
    /// </summary>
    private string GetTranslatedAreaType(DataRow row)
    {
        string txt = string.Empty;

        switch ((int)row["AreaType"])
        {
            case 1:
                txt = (string)GetGlobalResourceObject("MenuResources", "TrafficControl");
                break;
            case 2:
                txt = (string)GetGlobalResourceObject("MenuResources", "FaultManagementLabel");
                break;
            case 3:
                txt = (string)GetGlobalResourceObject("MenuResources", "CCTVLabel");
                break;
            case 4:
                txt = (string)GetGlobalResourceObject("MenuResources", "Vms");
                break;
            case 5:
                txt = (string)GetGlobalResourceObject("MenuResources", "Lpr");
                break;
            case 6:
                txt = (string)GetGlobalResourceObject("MenuResources", "Streetlight");
                break;
            case 8:
                txt = (string)GetGlobalResourceObject("MenuResources", "ParkingsLabel");
                break;
            case 9:
                txt = (string)GetGlobalResourceObject("MenuResources", "EnvironmentLabel");
                break;
            case 10:
                txt = (string)GetGlobalResourceObject("MenuResources", "AVLLabel");
                break;
            case 11:
                txt = (string)GetGlobalResourceObject("MenuResources", "GreenStreetsLabel");
                break;
            case 12:
                txt = (string)GetGlobalResourceObject("MenuResources", "EventsLabel");
                break;
            case 13:
                txt = (string)GetGlobalResourceObject("LayerSwitcher", "NetworksLabel");
                break;
        }
        return txt;
    }

    #endregion    
}

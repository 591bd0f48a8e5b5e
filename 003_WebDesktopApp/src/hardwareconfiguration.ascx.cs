/*
 * On first render, sets the master page's document title and section heading from resources and
 * includes the hardware configuration script; postbacks leave the header untouched.
 */
using System;

public partial class UC_hardwareconfiguration : System.Web.UI.UserControl
{
    #region Page load

    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(HardwareConfigurationUC_PreRender);
    }
    #endregion

    #region Pre render
    void HardwareConfigurationUC_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)Page.Master; // project MasterPage
            master.DocumentTitle = GetGlobalResourceObject("MenuResources", "HardwareConfigurationButton").ToString();
            master.SectionHeading = GetLocalResourceObject("SectionHeading").ToString();

            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=HardwareConfigurationControl.js");
        }
    }
    #endregion
}

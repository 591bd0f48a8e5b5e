/*
 * On first load, builds a tab panel of event-type checkboxes from the configuration service's
 * event list. Rows with DefaultEventMenu 1 go to a Default tab and rows with a UserID go to a User
 * tab; a row meeting both conditions appears in both. The west panel is added to the tab panel
 * even when the service returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

public partial class UC_eventtypes : System.Web.UI.UserControl
{
    #region Page load

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
            DataTable dt = ws.GetEvents();

            if (dt != null && dt.Rows.Count > 0)
            {
                #region Default
                ExtTabPanel defTabPanel = new ExtTabPanel();
                defTabPanel.ID = "defId";
                defTabPanel.Title = GetGlobalResourceObject("WebResources", "Default").ToString();
                defTabPanel.AutoScroll = true;
                defTabPanel.BodyPadding = 10;
                defTabPanel.Layout = "form";

                IEnumerable<DataRow> lstDefaultConfigurations = dt.AsEnumerable().Where(d => d.Field<int>("DefaultEventMenu") == 1);

                CreateConfigurationCheckboxes(defTabPanel, lstDefaultConfigurations);
                mainTabPanel.Items.Add(defTabPanel);
                #endregion

                #region User

                ExtTabPanel userTabPanel = new ExtTabPanel();
                userTabPanel.ID = "userId";
                userTabPanel.Title = GetGlobalResourceObject("WebResources", "User").ToString();
                userTabPanel.AutoScroll = true;
                userTabPanel.BodyPadding = 10;
                userTabPanel.Layout = "form";

                IEnumerable<DataRow> lstUserConfigurations = dt.AsEnumerable().Where(d => d.Field<int?>("UserID").HasValue);

                CreateConfigurationCheckboxes(userTabPanel, lstUserConfigurations);
                mainTabPanel.Items.Add(userTabPanel);

                #endregion
            }

            mainTabPanel.AddItems(westPanel);
        }
    }

    /// <summary>
    /// Adds one checkbox per row to the tab. A box starts checked when DefaultVisibility is false,
    /// and a description of exactly "-" is shown as the global Default menu text.
    /// </summary>
    private void CreateConfigurationCheckboxes(ExtTabPanel tab, IEnumerable<DataRow> lstConfigurations)
    {
        foreach (DataRow row in lstConfigurations)
        {
            ExtCheckBoxField checkbox = new ExtCheckBoxField();
            // The id carries EventTypeID, so event type 12 gives chk_et_12 and each box maps back
            // to its event type.
            checkbox.ID = "chk_et_" + row.Field<int>("EventTypeID").ToString();
            checkbox.Checked = !row.Field<bool>("DefaultVisibility");
            checkbox.FieldLabel = !row.Field<string>("Description").Equals("-") ? row.Field<string>("Description") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString();
            tab.Items.Add(checkbox);
        }
    }
    #endregion

}

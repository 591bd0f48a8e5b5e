/*
 * Sets up a page that shows only a west selection panel. On first load it forces the master page's
 * ExtJS version to 3.4.1, arranges the layout regions for that version, and picks the panel's
 * context from the "type" query string. It also answers false to LogAccess and supplies a fixed
 * access function code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class IntersectionMapSelection : OMNIAPage
{
    protected Controls_WestPanelExtended _westPanel;

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        (Master as OMNIA).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        if (!this.IsPostBack)
        {
            switch ((Master as OMNIA).FrameWorkVersion)
            {
                case OMNIA.ExtJSVersion.v341:
                    {
                        Layout.CenterRegion.Visible = false;
                        Layout.WestRegion.TitleBar = false;
                        Layout.WestRegion.AutoScroll = false;
                        Layout.WestRegion.Visible = true;
                        // The title text comes from the WebResources global resource file for the
                        // current culture.
                        Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
                        Layout.WestRegion.Collapsible = false;
                        Layout.WestRegion.Collapsed = false;
                    } break;
                case OMNIA.ExtJSVersion.v510:
                    {
                        Layout.RenderAnyWay = true;
						Layout.CenterRegion.Visible = false;
                    } break;
            }
            // Only the exact, case-sensitive value "group" selects "selection_sgd"; a missing or
            // different value gets "selection_iv".
            if ((Request.QueryString["type"] != null) && (Request.QueryString["type"] == "group"))
            {
                this._westPanel.PanelContext = "selection_sgd";
            }
            else
            {
                this._westPanel.PanelContext = "selection_iv";
            }
        }
    }

    public override bool LogAccess()
    {
        return false;
    }

    public override string GetPageAccessFunctionCode()
    {
        return "JUNCTIONVIEW_ACCESS";
    }

    #endregion
}

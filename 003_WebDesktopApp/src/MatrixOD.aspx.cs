/*
 * Builds a page whose center region holds a listPanel component, and forces ExtJS 6.5.2. On the
 * initial request it writes the OmniaVersion and downloadManagerUseEmail variables and loads the
 * grid support scripts. It then writes an inline Ext.define for the listPanel class, whose toolbar
 * depends on the user's rights, followed by the page's localization, page script and DateTime
 * field script. The class definition is registered before MatrixOD.js.
 */
using System;
using System.Configuration;

public partial class MatrixOD : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // PreRender work is skipped on postbacks. The component added below, however, is added on
        // every request.
        this.PreRender += new System.EventHandler(MatrixOD_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        // The xtype listPanel matches the alias widget.listPanel in the class defined during
        // PreRender.
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    private void MatrixOD_PreRender(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            OMNIA c = (OMNIA)Master;
            int UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            c.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion.ToString() + ";", false);
            // GridPanel i18n
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            // GridPanel Graphic Settings support (PRIN)
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            // The flag is true only for users whose export preference is MAIL and who have a
            // non-empty email address.
            if (CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !String.IsNullOrEmpty(CurrentUser._strEMail))
            {
                c.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                c.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }
            OmniaUserRights Rights = OmniaUserRights.GetRightsFromSession(Session);
            // The class is built as a string at runtime so the plus tool exists only for users
            // with edit rights on EVENT_MODEL. Without those rights the tools array is empty. The
            // tool's callback opens the event model configurator window through parent.openWindow
            // with idModel=0.
            String declaration = 
                "Ext.define('Omnia.TestGrid.ux.ListPanel', {" +
                "extend: 'Ext.panel.Panel'," +
                "alias: 'widget.listPanel'," +
                "alternateClassName: 'arcnosListPanel'," +
                "header:{" +
                "title: 'Test Grid'," +
                "style:{" +
                "backgroundColor: '#157FCC',backgroundImage: 'none'" +
                "}" +
                "}," +
                "iconCls: 'bogus'," +
                "tools: [" +
                (Rights.UserCanEdit("EVENT_MODEL") ? "{" +
                "type: 'plus'," +
                "callback: function() { " +
                "var url = 'EventModelEditor.aspx'; " +
                " parent.openWindow('evtmodeledit', 'Event Model Configurator', 'idModel=0');" +
                "}" +
                "}" : "") +
                "]," +
                "maximizable: true," +
                "minimizable: true," +
                "closable: false" +
                "}); " 
                ;
            // Passing false makes this an inline script rather than a file reference, like the
            // other variable declarations.
            c.RegisterClientScriptResourceInHeader(declaration, false);
            // Page-level javascript
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMatrixOD.js");
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MatrixOD.js");
            // This is loaded from the ext5 ux folder rather than through JavaScriptHandler.ashx.
            c.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "MATRIX_OD_ACCESS";
    }
}

/*
 * Sets up the page layout on every load: a visible, non-scrolling center region with a border
 * layout. On the first request only, it adds one panel component and registers a stylesheet and
 * two scripts in the header during PreRender.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class Template : OMNIAPage
{

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // The PreRender handler is attached on every load, including postbacks, so
        // Template_PreRender runs each time; its own IsPostBack check limits registration to the
        // first request.
        this.PreRender += new EventHandler(Template_PreRender);
		((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        if (!IsPostBack)
		{
			// Server-side added panel (otherwise add it to the layout definition using repository / "company" / "app")
			this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }
    
    private void Template_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omnia = (OMNIA)this.Master;
            omnia.RegisterClientStyleResourceInHeader("Css/Template.css");
            omnia.RegisterClientScriptResourceInHeader("Scripts/VMSPanel.js?refresh");
            omnia.RegisterClientScriptResourceInHeader("Scripts/Template.js?refresh");
		}
    }

    public override string GetPageAccessFunctionCode()
    {
        // No specific role enabling/disabling, return null
        return null;
    }

    #endregion

}

/*
 * Edits an intersection's background in a popup. The first load reads the current settings from
 * the topology service, lists the SVG files in the background folder and a preset colour list, and
 * fills the position and size fields. Picking another file refills those fields from that file,
 * and Confirm saves them and tells the parent window to refresh. RefreshPreview reads the SVG's
 * viewBox, or else its root width and height, and can then replace them with stored values.
 * BackgroundPath in ViewState carries the chosen file name between postbacks.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Topology;
using CommonLibrary;
using System.IO;
using System.Xml;
using ImageLibrary;
using System.Drawing.Imaging;

public partial class MgFunctions_ChangeIntersectionBackground : System.Web.UI.Page
{
    public int IntersectionID
    {
        // Set from the "intersectionId" query value on first load; it reads as 0 if never set.
        get { return (int)(ViewState["IntersectionID"] == null ? 0 : ViewState["IntersectionID"]); }
        set { ViewState["IntersectionID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //Load preset color list            
            ArrayList colors = new ArrayList();
            colors.Add("#FFFFFF");
            colors.Add("#dddddd");

            colors.Add("#f4f9fe");
            colors.Add("#eaf3fe");
            colors.Add("#d5e8fd");
            colors.Add("#c6dffd");
            colors.Add("#bcd9fd");
            colors.Add("#b2d4fd");

            colors.Add("#ddffdd");
            colors.Add("#cce5cc");

            rptColors.DataSource = colors;
            rptColors.DataBind();

            // Changes in the colour box update the SVG preview in the browser.
            tbColor.Attributes.Add("onchange", "javascript:updateSVGPreview(this.value);");

            IntersectionID = int.Parse(Request["intersectionId"].ToString());
            WS_Topology2 topology = new WS_Topology2();
            WS_GetControllerBackgroundFileResponse current = topology.GetControllerBackgroundFile(IntersectionID);


            // Gives the script the generated client ids of the colour box, its swatch and the
            // preview.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "initScript", @"
				var _ColorControlID='" + tbColor.ClientID + @"';
				var _ColorControlPreviewID='" + tbColorPreview.ClientID + @"';
				var _SvgPreviewID='" + svgPreview.ClientID + @"';
			", true);

            tbColorPreview.Style.Add("background-color", current._sBackgroundColor);
            svgPreview.Style.Add("background-color", current._sBackgroundColor);
            tbColor.Text = current._sBackgroundColor;
            // The file named blank.svg is listed once under "[None]"; the scan below skips it so
            // that it does not appear twice.
            string emptyBg = "blank.svg";
            BackgroundPath = emptyBg;

            lstBackgrounds.Items.Add(new ListItem("[None]", emptyBg));

            string[] files = Directory.GetFiles(Server.MapPath("../SvgBackgrounds"));
            bool found = false;
            foreach (string file in files)
            {
                string f = Path.GetFileName(file);
                if (f != emptyBg && f.ToLower().EndsWith(".svg"))
                {
                    lstBackgrounds.Items.Add(new ListItem(Path.GetFileNameWithoutExtension(f), f));
                    // The current file is selected and marked, and its name becomes BackgroundPath
                    // so that the preview starts from it.
                    if (f == current._strSvgBackground)
                    {
                        lstBackgrounds.SelectedIndex = lstBackgrounds.Items.Count - 1;
                        lstBackgrounds.SelectedItem.Text += " (CURRENT)";
                        BackgroundPath = current._strSvgBackground; //selected bkg as default in preview
                        found = true;
                    }
                }
            }

            // Stored position and size are used only when the stored file is still found in the
            // folder; otherwise zeros are passed and the fields come from the file.
            double ml = 0, mt = 0, mw = 0, mh = 0;
            if (found)
            {
                ml = current._iBackgroundLeft;
                mt = current._iBackgroundTop;
                mw = current._iBackgroundWidth;
                mh = current._iBackgroundHeight;
            }

            RefreshPreview(!found, ml, mt, mw, mh);
        }        
    }

    protected void btConfirm_Click(object sender, EventArgs e)
    {
        WS_Topology2 topology = new WS_Topology2();
        if (topology.UpdateIntersectionBackgroundProperties(IntersectionID, BackgroundPath, double.Parse(tbX.Text),
            double.Parse(tbY.Text), double.Parse(tbWidth.Text), double.Parse(tbHeight.Text), tbColor.Text))
        {
            // The parent is refreshed only when the service reports success.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "script11", "parent.RefreshPage();", true);
        }
    }


    public string BackgroundPath          
    {
        get { return (string)(ViewState["BackgroundPath"]!=null?ViewState["BackgroundPath"]:""); }
        set { ViewState["BackgroundPath"] = value; }
    }

    protected void lstBackgrounds_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new choice always reloads the sizes from the file, discarding the stored values.
        BackgroundPath = lstBackgrounds.SelectedItem.Value;
        RefreshPreview();
        
    }

    protected void RefreshPreview()
    {
        RefreshPreview(true, 0, 0, 0, 0);
    }

    protected void RefreshPreview(bool reloadFromFile, double left, double top, double width, double height)
    {
        //Find viewBox
        XmlDocument d = new XmlDocument();
        // With no resolver, the document loads without fetching any external DTD or entities it
        // references.
        d.XmlResolver = null;
        d.Load(Server.MapPath("../SvgBackgrounds") + "/" + BackgroundPath);
        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
        nfi.NumberDecimalSeparator = ".";

        // Takes the first viewBox anywhere in the file and splits it on single spaces as x y width
        // height, so "0 0 800 600" fills 0.00, 0.00, 800.00, 600.00.
        XmlNodeList n = d.SelectNodes("//@viewBox");
        if (n.Count > 0)
        {
            string[] v = n[0].Value.Split(new char[] { ' ' });
            tbX.Text = double.Parse(v[0], nfi).ToString("F2");
            tbY.Text = double.Parse(v[1], nfi).ToString("F2");
            tbWidth.Text = double.Parse(v[2], nfi).ToString("F2");
            tbHeight.Text = double.Parse(v[3], nfi).ToString("F2");

        }
        else
        {
            // With no viewBox the passed values are used. Width and height are replaced by the
            // file's values when the first width attribute belongs to an svg element.
            tbX.Text = left.ToString();
            tbY.Text = top.ToString();
            tbWidth.Text = width.ToString();
            tbHeight.Text = height.ToString();

            n = d.SelectNodes("//@width");
            if (n.Count > 0 && ((XmlAttribute)n[0]).OwnerElement.Name == "svg")
            {
                tbWidth.Text = double.Parse(n[0].Value, nfi).ToString("F2");
                tbHeight.Text = double.Parse(d.SelectNodes("//@height")[0].Value, nfi).ToString("F2");
            }
        }

        // Shows the file's own size before any override below.
        lbOriginalVieport.Text = "(" + tbWidth.Text + " " + tbHeight.Text + ")";

        // When reloadFromFile is false, the stored values, such as the saved position passed from
        // Page_Load, replace what came from the file.
        if (!reloadFromFile)
        {
            tbX.Text = left.ToString("F2");
            tbY.Text = top.ToString("F2");
            tbWidth.Text = width.ToString("F2");
            tbHeight.Text = height.ToString("F2");
        }
    }    
}

// Stand-in for AjaxControlToolkit's TabContainer and TabPanel: the tabs are rendered as a row of
// headers over their panels; a click on a header shows its panel and hides the others.
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(false), PersistChildren(true)]
    public class TabContainer : WebControl
    {
        public TabContainer() : base(HtmlTextWriterTag.Div) { }

        public int ActiveTabIndex { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            TabPanel[] tabs = Controls.OfType<TabPanel>().Where(t => t.Visible).ToArray();
            writer.Write("<div class=\"ajax__tab_header\">");
            for (int i = 0; i < tabs.Length; i++)
            {
                string show = string.Join("", tabs.Select((t, j) => "document.getElementById('" + t.ClientID + "').style.display='" + (i == j ? "" : "none") + "';"));
                writer.Write("<span class=\"ajax__tab_tab\" onclick=\"" + show + "\">" + System.Web.HttpUtility.HtmlEncode(tabs[i].HeaderText) + "</span>");
            }
            writer.Write("</div>");
            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i].Style["display"] = i == ActiveTabIndex ? "" : "none";
                tabs[i].RenderControl(writer);
            }
        }
    }

    public class TabPanel : WebControl
    {
        public TabPanel() : base(HtmlTextWriterTag.Div) { }

        public string HeaderText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single), Browsable(false)]
        public ITemplate ContentTemplate { get; set; }

        protected override void OnInit(System.EventArgs e)
        {
            if (ContentTemplate != null)
                ContentTemplate.InstantiateIn(this);
            base.OnInit(e);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace ExtComponents
{
    /// <summary>
    /// An Ext container declared in markup (runat="server"). It holds Ext components and renders
    /// the script that builds it with them in its own element; a container handed to another one
    /// with AddItems is built as an item of that one instead.
    /// </summary>
    public class ExtPanelControl : Control
    {
        private readonly List<ExtComponent> _items = new List<ExtComponent>();
        private readonly List<ExtPanelControl> _panels = new List<ExtPanelControl>();
        private bool _added;
        private string _XType = "panel";

        /// <summary>
        /// The Ext type of the container: "panel" unless the markup sets another (e.g. "tabpanel").
        /// </summary>
        public string XType
        {
            get { return _XType; }
            set { _XType = value; }
        }

        public List<ExtComponent> Items
        {
            get { return _items; }
        }

        public void AddItems(ExtPanelControl container)
        {
            container._panels.Add(this);
            _added = true;
        }

        private string Config()
        {
            IEnumerable<string> items = _panels.Select(p => p.Config()).Concat(_items.Select(c => c.Render()));
            return "{xtype:" + HttpUtility.JavaScriptStringEncode(_XType, true) + ",items:[" + string.Join(",", items) + "]}";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (_added) return;
            writer.Write("<div id=\"" + ClientID + "\"></div><script type=\"text/javascript\">Ext.onReady(function(){Ext.create(Ext.apply("
                + Config() + ",{renderTo:'" + ClientID + "'}));});</script>");
        }
    }
}

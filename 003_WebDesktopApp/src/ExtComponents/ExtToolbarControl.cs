using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace ExtComponents
{
    /// <summary>
    /// An Ext toolbar declared in markup (runat="server"): renders the script that builds it with
    /// its buttons, in the order of Items, in its own element.
    /// </summary>
    public class ExtToolbarControl : Control
    {
        private readonly List<ExtToolbarButton> _items = new List<ExtToolbarButton>();

        public List<ExtToolbarButton> Items
        {
            get { return _items; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"" + ClientID + "\"></div><script type=\"text/javascript\">Ext.onReady(function(){Ext.create({xtype:'toolbar',items:["
                + string.Join(",", _items.Select(b => b.Render())) + "],renderTo:'" + ClientID + "'});});</script>");
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ExtComponents
{
    /// <summary>
    /// A piece of a page's Ext JS layout. Render returns the client-side expression that builds it;
    /// the page's Layout joins the expressions of its regions into the layout script.
    /// </summary>
    public abstract class ExtComponent
    {
        private string _ID = "";
        private string _Title = "";
        protected internal List<ExtComponent> _Components = new List<ExtComponent>();

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public void AddComponent(ExtComponent component)
        {
            _Components.Add(component);
        }

        public abstract string Render();

        /// <summary>
        /// The "items:[...]" config of the components added so far, in the order they were added.
        /// </summary>
        protected string RenderItems()
        {
            return "items:[" + string.Join(",", _Components.Select(c => c.Render())) + "]";
        }

        protected static string Quote(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text ?? "", true);
        }
    }
}

using System.Collections.Generic;

namespace ExtComponents
{
    public class ExtTabPanel : ExtComponent
    {
        private bool _AutoScroll;
        private int _BodyPadding;
        private string _Layout = "";

        public bool AutoScroll
        {
            get { return _AutoScroll; }
            set { _AutoScroll = value; }
        }

        public int BodyPadding
        {
            get { return _BodyPadding; }
            set { _BodyPadding = value; }
        }

        public string Layout
        {
            get { return _Layout; }
            set { _Layout = value; }
        }

        /// <summary>
        /// The tabs and fields of the panel: the same list AddComponent adds to.
        /// </summary>
        public List<ExtComponent> Items
        {
            get { return _Components; }
        }

        /// <summary>
        /// Only the settings that were given are written; the first tab is the active one.
        /// </summary>
        public override string Render()
        {
            return "{xtype:'tabpanel',activeTab:0"
                + (ID.Length > 0 ? ",id:" + Quote(ID) : "")
                + (Title.Length > 0 ? ",title:" + Quote(Title) : "")
                + (_AutoScroll ? ",autoScroll:true" : "")
                + (_BodyPadding > 0 ? ",bodyPadding:" + _BodyPadding : "")
                + (_Layout.Length > 0 ? ",layout:" + Quote(_Layout) : "")
                + "," + RenderItems() + "}";
        }
    }
}

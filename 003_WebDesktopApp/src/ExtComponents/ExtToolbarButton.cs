namespace ExtComponents
{
    /// <summary>
    /// The icons a toolbar button can show; each is drawn by the css class "icon-" + its name in
    /// lower case.
    /// </summary>
    public enum Icon
    {
        None,
        Calendar
    }

    public class ExtToolbarButton : ExtControl
    {
        private string _Text = "";
        private Icon _Icon = Icon.None;
        private bool _Pressed;
        private string _Cls = "";

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public Icon Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        public bool Pressed
        {
            get { return _Pressed; }
            set { _Pressed = value; }
        }

        public string Cls
        {
            get { return _Cls; }
            set { _Cls = value; }
        }

        public override string Render()
        {
            return "{xtype:'button',text:" + Quote(_Text)
                + (_Icon != Icon.None ? ",iconCls:" + Quote("icon-" + _Icon.ToString().ToLower()) : "")
                + (_Pressed ? ",pressed:true" : "")
                + (_Cls.Length > 0 ? ",cls:" + Quote(_Cls) : "")
                + "}";
        }
    }
}

namespace ExtComponents
{
    public class ExtCheckBoxField : ExtControl
    {
        private bool _Checked;
        private string _FieldLabel = "";

        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; }
        }

        public string FieldLabel
        {
            get { return _FieldLabel; }
            set { _FieldLabel = value; }
        }

        public override string Render()
        {
            return "{xtype:'checkbox',id:" + Quote(ID) + ",checked:" + (_Checked ? "true" : "false") + ",fieldLabel:" + Quote(_FieldLabel) + "}";
        }
    }
}

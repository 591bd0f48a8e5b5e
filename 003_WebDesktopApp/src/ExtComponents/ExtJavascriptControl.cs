namespace ExtComponents
{
    /// <summary>
    /// A component built by the page's own script: the expression (usually the name of a variable
    /// the page's script file creates, e.g. "myPanel") is put into the layout as it is. The id is
    /// the one the script gives the component.
    /// </summary>
    public class ExtJavascriptControl : ExtControl
    {
        private string _Script;

        public ExtJavascriptControl(string id, string script)
        {
            ID = id;
            _Script = script;
        }

        public override string Render()
        {
            return _Script;
        }
    }
}

namespace ExtComponents
{
    /// <summary>
    /// A tab showing the page element with the given id (a div of the page markup).
    /// </summary>
    public class ExtTab : ExtComponent
    {
        private string _ContentElement;

        public ExtTab(string contentElement)
        {
            _ContentElement = contentElement;
        }

        public override string Render()
        {
            return "{title:" + Quote(Title) + ",contentEl:" + Quote(_ContentElement) + "}";
        }
    }
}

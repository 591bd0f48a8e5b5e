/*
 * Adds tooltip support to the generated map. After the wrapped layer builds its document, an
 * external tooltip script and an inline script are placed at the front of the root, and
 * "initTooltip(evt);" is appended to the root onload.
 */
namespace SvgLibrary
{
    internal class CTooltipLayer : IMapDecorator
    {
        // Reference to the parent object
        protected IMap _parentObj;
        /// <summary>
        /// Holds the document during GenerateSVG so that AddTooltips can work on it.
        /// </summary>
        private System.Xml.XmlDocument _xSVG;

        // IMapDecorator implementation
        public IMap parentObj
        {
            get
            {
                return _parentObj;
            }
        }

        // IMap implementation
        public int viewBoxWidth
        {
            get
            {
                return _parentObj.viewBoxWidth;
            }
        }

        public int viewBoxHeight
        {
            get
            {
                return _parentObj.viewBoxHeight;
            }
        }

        // Constructor
        public CTooltipLayer(IMap parentObj)
        {
            _parentObj = parentObj;
        }

        public System.Xml.XmlDocument GenerateSVG()
        {
            _xSVG = _parentObj.GenerateSVG();

            AddTooltips();

            return _xSVG;
        }

        // Contextual methods 
        protected void AddTooltips()
        {
            // Add js ecmascript Tooltip function at the beginning
            System.Xml.XmlElement xScript = _xSVG.CreateElement("script");
            xScript.SetAttribute("type", "text/ecmascript");
            // The inline code builds the tooltip manager on the element with id mapSVG. It also
            // gives the parent window a SetTooltipEditMode function, which relies on initTooltip
            // having run first.
            System.Xml.XmlCDataSection xscriptText = _xSVG.CreateCDataSection(@"
		var _objTooltipManager;

		function initTooltip(evt){
			var oMapSVG = evt.target.ownerDocument.getElementById('mapSVG');
			_objTooltipManager = new tooltipManager( oMapSVG );
		}

		parent.SetTooltipEditMode = function(bInEdit){
			_objTooltipManager.SetEditMode(bInEdit);
		}
        ");
            xScript.AppendChild(xscriptText);
            _xSVG.DocumentElement.InsertBefore(xScript, _xSVG.DocumentElement.FirstChild);
            xScript = _xSVG.CreateElement("script");
            xScript.SetAttribute("type", "text/ecmascript");
            System.Xml.XmlAttribute xsrcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
            xsrcAtt.Value = "../Scripts/tooltipManager.js";
            xScript.SetAttributeNode(xsrcAtt);
            // Inserting this one at the front as well puts the external script before the inline
            // one, so the library loads first.
            _xSVG.DocumentElement.InsertBefore(xScript, _xSVG.DocumentElement.FirstChild);

            // Add the initial Init
            string _onLoad = _xSVG.DocumentElement.GetAttribute("onload");
            // Appended after any handlers that inner layers have already set.
            _onLoad += "initTooltip(evt);";
            _xSVG.DocumentElement.SetAttribute("onload", _onLoad);
        }
    }
}

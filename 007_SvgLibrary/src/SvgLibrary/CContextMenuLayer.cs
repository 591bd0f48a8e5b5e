/*
 * Adds a custom context menu to the generated map. After the wrapped layer builds its document,
 * two script elements are placed after the last top-level script and an init call is appended to
 * the root onload. The document is kept in a field between GenerateSVG and the helper, so the
 * helper only works during GenerateSVG.
 */
namespace SvgLibrary
{
	internal class CContextMenuLayer : IMapDecorator
	{
		// Reference to the parent object
		protected IMap _parentObj;
		// Reference to the _xSVG object
		private System.Xml.XmlDocument _xSVG;

		// IMapDecorator implementation
		public IMap parentObj
		{
			get
			{
				return _parentObj;
			}
		}

        private string _Path = "";
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        // Constructor
        public CContextMenuLayer(IMap parentObj)
		{
			_parentObj = parentObj;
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

		public System.Xml.XmlDocument GenerateSVG()
		{		
			_xSVG = _parentObj.GenerateSVG();

			AddContextMenuLayer();
			
			return _xSVG;
		}	
		
		// contextual Methods 
		private void AddContextMenuLayer()
		{
			// Add js ecmascript Tooltip function at the *END*
			System.Xml.XmlElement xTmp = (System.Xml.XmlElement)_xSVG.SelectSingleNode("/svg/script[position()=last()]");
			System.Xml.XmlElement xScript = _xSVG.CreateElement("script");
			xScript.SetAttribute("type","text/ecmascript");
			System.Xml.XmlAttribute xsrcAtt = _xSVG.CreateAttribute("xlink","href","http://www.w3.org/1999/xlink");
			xsrcAtt.Value = "../Scripts/customContextMenuManager.js";
			xScript.Attributes.Append(xsrcAtt);				
			// When the root has no script child yet, xTmp is null and InsertAfter puts the element
			// first in the root.
			_xSVG.DocumentElement.InsertAfter(xScript,xTmp);
			
			xTmp = xScript;
			xScript = _xSVG.CreateElement("script");
			xScript.SetAttribute("type","text/ecmascript");
			System.Xml.XmlCDataSection xscriptText = _xSVG.CreateCDataSection("\r\n\t\t\tvar _customContextMenu;\r\n\t\t\t\r\n\t\t\tfunction initCustomMenu(){\r\n\t\t\t\tvar SVGRoot = document.getElementById( 'main' );\r\n\t\t\t\t_customContextMenu = new customContextMenuManager( SVGRoot );\r\n\t\t\t}");
			xScript.AppendChild(xscriptText);
			// Placing the inline code after the external script makes the library load before the
			// code that creates the menu object.
			_xSVG.DocumentElement.InsertAfter(xScript,xTmp);
					
			// Add the initial Init
			string _onLoad = _xSVG.DocumentElement.GetAttribute("onload");
			// GetAttribute gives an empty string when onload is missing, so appending works either
			// way and earlier handlers still run first.
			_onLoad += "initCustomMenu();";
			_xSVG.DocumentElement.SetAttribute("onload",_onLoad);			
		}
	}
}

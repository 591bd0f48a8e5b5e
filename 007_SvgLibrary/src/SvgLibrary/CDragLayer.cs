namespace SvgLibrary
{
	/// <summary>
	/// Only image elements under mapSVG are marked, so the zoom controls, which sit in a separate
	/// svg, stay fixed.
	/// </summary>
	internal class CDragLayer : IMapDecorator
	{
		// Reference to the parent object
		protected IMap _parentObj;
		// Reference to the _xSVG object
		protected System.Xml.XmlDocument _xSVG;

		// IMapDecorator implementation
		public IMap parentObj
		{
			get
			{
				return _parentObj;
			}
		}

		// Constructor
		public CDragLayer(IMap parentObj)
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
			// Generate the svg map
			_xSVG = _parentObj.GenerateSVG();

			// Select only objects to make draggable, update _xSVG with the result
			System.Xml.XmlNode allSVGObj = _xSVG.SelectSingleNode("//svg[@id='mapSVG']");
			if(allSVGObj!=null)
			{
				EnableDragging(allSVGObj);
			}
			
			// Return the Document result
			return _xSVG;
		}	
		
		// Contextual methods

		// Add the draging attribute to element's childNodes
		protected void EnableDragging(System.Xml.XmlNode node){
			foreach(System.Xml.XmlNode childNode in node.ChildNodes)
			{
				if(childNode.NodeType==System.Xml.XmlNodeType.Element && childNode.Name=="image")
				{
					MakeITDraggable(childNode);
				}
				// Recurses into every element, including the images inside the controller and
				// roadside-unit groups.
				EnableDragging(childNode);
			}
		}

		// Add draging attribute
		protected void MakeITDraggable(System.Xml.XmlNode element)
		{
			// Uses the drag namespace declared on the root element, so the attribute is written as
			// drag:enable.
			System.Xml.XmlAttribute att = _xSVG.CreateAttribute("drag","enable","http://www.fenlemex.it/cdrag");
			att.Value = "true";
			element.Attributes.Append(att);
		}
	}
}

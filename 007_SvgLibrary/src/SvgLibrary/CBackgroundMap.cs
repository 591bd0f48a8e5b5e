/*
 * Builds the base SVG document for the map. It reads an SVG file from disk, gives it fixed size
 * attributes and a filled background rectangle, then nests its markup in a fixed outer template
 * with a root svg "main" and an inner svg "mapSVG". The layers in the other files start from the
 * document this method returns and look elements up by these ids.
 */
using System;
using System.IO;
using System.Xml;

namespace SvgLibrary
{
	using System;

	internal class CBackgroundMap : IMap
	{
		// Reference to the lower level object
		protected string _strBck;
		protected int _width;
		protected int _height;
		protected int _top;
		protected int _left;
		protected string _color;
		
		// Constructor
		public CBackgroundMap(string strBackground,int left,int top,int width,int height,string color)
		{
			_strBck = strBackground;
			_width = width;
			_height = height;
			_top = top;
			_left = left;
			_color = color;
		}

		// IMap implementation
		public XmlDocument GenerateSVG()
		{
			// Create SVG Object
			XmlDocument xSVG = new XmlDocument();

            string svgBck = "";
			
			// Load Background Object
			try
			{
				string _xml = "";
				// The path is used as given. Any failure while reading or parsing lands in the
				// catch below, which leaves the background out but still produces the rest of the
				// map.
				using (StreamReader sr = File.OpenText(_strBck))
				{
					_xml = sr.ReadToEnd();
				}
                XmlDocument _newDoc = new XmlDocument();
                // With no resolver, parsing fetches no external DTD or entity that the file refers
                // to.
                _newDoc.XmlResolver = null;
                _newDoc.LoadXml(_xml);

                XmlElement elementRoot = _newDoc.DocumentElement;

                elementRoot.SetAttribute("id", "bgmapSVG");
                elementRoot.SetAttribute("width", _width.ToString());
                elementRoot.SetAttribute("height", _height.ToString());


                // aggiungo il rettangolo per il background
                XmlElement xnew = _newDoc.CreateElement("rect", "http://www.w3.org/2000/svg");
                
                xnew.SetAttribute("id", "background");
                xnew.SetAttribute("width", "100%");
                xnew.SetAttribute("height", "100%");
                xnew.SetAttribute("style", "fill:" + _color + ";stroke-width:0;");
                // Inserted as the first child, so it is painted before, and therefore beneath,
                // everything already in the file.
                elementRoot.InsertBefore(xnew, elementRoot.FirstChild);
               
                // Only the root element's markup is taken, so an XML declaration in the file never
                // ends up inside the template string.
                svgBck = _newDoc.DocumentElement.OuterXml;
			}
			catch
			{
                svgBck = "";
			}
			
			// Initialize the nested svg element
			xSVG.LoadXml(@"
			<svg 
				xmlns:xlink='http://www.w3.org/1999/xlink'
				xmlns:drag='http://www.fenlemex.it/cdrag'
				id='main' 
				width='100%' 
				height='100%'		
				zoomAndPan='disable' >
				<svg	id='mapSVG' 
					x='0' 
					y='0' 
					width='100%' 
					height='100%' 
					preserveAspectRatio='xMinYMin'>
					" + svgBck + @"
					<rect id='selector'  x='0' y='0' width='0' height='0' stroke='red' stroke-width='200'/>
				</svg>
			</svg>");

			// Update the Background map dimensions
			((XmlElement)xSVG.SelectSingleNode("/svg/svg")).SetAttribute("viewBox","0 0 " + _width.ToString() + " " + _height.ToString());
		
			// Return the SVG page
			return xSVG;
		}

		/// <summary>
		/// Returns the width and height given to the constructor, which also form the inner svg's
		/// viewBox; for example, 800 by 600 gives "0 0 800 600".
		/// </summary>
		public int viewBoxWidth
		{
			get
			{
				return _width;
			}
		}

		public int viewBoxHeight
		{
			get
			{
				return _height;;
			}
		}
	}
}

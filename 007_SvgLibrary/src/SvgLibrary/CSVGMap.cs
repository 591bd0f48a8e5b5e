using System.Xml;
using System.IO.Compression;
using CommonLibrary;


namespace SvgLibrary
{
    /// <summary>
    /// Clas to represent the Intersection SVG Map
    /// </summary>
    internal abstract class CSVGMap
    {
        // Reference to an object of the hirechy (a background image)
        protected IMap _backgroundMap;

        public CSVGMap(string strBackgroundFile, int left, int top, int width, int height, string color)
        {
            // Every map starts from the background file; subclasses and the Add methods then wrap
            // it layer by layer.
            this._backgroundMap = new CBackgroundMap(strBackgroundFile, left, top, width, height, color);
        }
        public void AddTooltipsFunctionality()
        {
            // Add Tooltip Capability
            this._backgroundMap = new CTooltipLayer(this._backgroundMap);
        }

        public void AddZoomFunctionality()
        {
            // Add at first Zone Capabilities
            this._backgroundMap = new CZoomLayer(this._backgroundMap);
        }

        public void AddContextMenuFunctionality()
        {
            this._backgroundMap = new CContextMenuLayer(this._backgroundMap);
        }

        // IMap implementation
        public virtual XmlDocument GenerateSVG()
        {
            // Generate the svg map
            XmlDocument xSVG = _backgroundMap.GenerateSVG();

            // Represent the XML document as an html object
            xSVG.DocumentElement.SetAttribute("xmlns", "http://www.w3.org/2000/svg");

            // Return the Document result
            return xSVG;
        }
    }

}

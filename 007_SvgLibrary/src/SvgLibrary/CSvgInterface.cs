/*
 * Public entry point that assembles an intersection map. SvgControllerBackground creates the map,
 * adds each input object by its runtime type name, and wraps the map in zoom, tooltip and context
 * menu layers. AddDragFunctionality can add one more layer, and GetSVG then runs the whole chain,
 * innermost layer first.
 */
using System.Xml;
using CommonLibrary;


namespace SvgLibrary
{
    public class CSvgInterface
    {
        /// <summary>
        /// Read only by SvgControllerBackground, so both must be set before calling it.
        /// </summary>
        public string _strInitialJunctionViewbox;
        public int _iInitialJunctionViewZoomPos;

        private CSVGIntersectionMap _svgMap;

        public CSvgInterface()
        {
            _strInitialJunctionViewbox = "";
            _iInitialJunctionViewZoomPos = 0;
        }

        /// <summary>
        /// Each call builds a new map and drops the previous one with its objects. The initial zoom
        /// view is used only when the viewbox is non-empty and the position is positive; a viewbox
        /// with position 0 falls back to the default zoom layer.
        /// </summary>
        public void SvgControllerBackground(
            OmniaUIObject[] vOmniaObjects,
            string backgroundFileName,
            int backgroundLeft,
            int backgroundTop,
            int backgroundWidth,
            int backgroundHeight,
            string backgroundColor)
        {
            // Instantiate the svg background map
            _svgMap = new CSVGIntersectionMap(backgroundFileName, backgroundLeft, backgroundTop, backgroundWidth, backgroundHeight, backgroundColor);

            // Add all the objects to the map
            for (int i = 0; i < vOmniaObjects.Length; i++)
            {
                // Matching uses the exact class name, so objects of any other type are ignored.
                switch (vOmniaObjects[i].GetType().Name)
                {
                    case "Controller":
                        _svgMap.AddController((CommonLibrary.Controller)vOmniaObjects[i]);
                        break;
                    case "Detector":
                        _svgMap.AddDetector((CommonLibrary.Detector)vOmniaObjects[i]);
                        break;
                    case "Lamp":
                        _svgMap.AddLamp((CommonLibrary.Lamp)vOmniaObjects[i]);
                        break;
                    case "RoadsideUnit":
                        _svgMap.AddRoadsideUnit((CommonLibrary.RoadsideUnit)vOmniaObjects[i]);
                        break;
                    case "SignalGroup":
                        _svgMap.AddSignalGroup((CommonLibrary.SignalGroup)vOmniaObjects[i]);
                        break;
                }
            }

            // Add the initial chage to the base map , if exsits allows the editor template to zoom in the specific intersection
            if (_strInitialJunctionViewbox.Length > 0 && _iInitialJunctionViewZoomPos > 0)
                _svgMap.AddZoomFunctionality(_strInitialJunctionViewbox, _iInitialJunctionViewZoomPos);
            else
                _svgMap.AddZoomFunctionality();

            // Each wrapper runs after the layers it wraps, so tooltip scripts are added after the
            // zoom and object layers have done their work.
            _svgMap.AddTooltipsFunctionality();

            _svgMap.AddContextMenuFunctionality();
        }

        /// <summary>
        /// Does nothing before SvgControllerBackground. The drag layer wraps all the others, so it
        /// runs last and marks the images under mapSVG.
        /// </summary>
        public void AddDragFunctionality()
        {
            if (_svgMap != null)
                _svgMap.AddDragFunctionality();
        }

        public XmlDocument GetSVG()
        {
            // Throws NullReferenceException if SvgControllerBackground has not been called. Each
            // call rebuilds the document from the background file.
            return _svgMap.GenerateSVG();
        }
    }
}

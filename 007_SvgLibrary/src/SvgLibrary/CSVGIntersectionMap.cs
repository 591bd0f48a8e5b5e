using System.IO.Compression;
using CommonLibrary;


namespace SvgLibrary
{
    /// <summary>
    /// Clas to represent the Intersection SVG Map
    /// </summary>
    internal class CSVGIntersectionMap : CSVGMap
    {
        public CSVGIntersectionMap(string strBackground, int left, int top, int width, int height, string color)
            : base(strBackground, left, top, width, height, color)
        {
            // Add sensors to the traffic lamp map
            this._backgroundMap = new CObjectLayer(this._backgroundMap);
        }

        /// <summary>
        /// These casts hold only while _backgroundMap is still the CObjectLayer, that is, before
        /// any other layer has been wrapped around it.
        /// </summary>
        public void AddController(CommonLibrary.Controller obj)
        {
            ((CObjectLayer)_backgroundMap).AddController(obj);
        }
        public void AddDetector(CommonLibrary.Detector obj)
        {
            ((CObjectLayer)_backgroundMap).AddDetector(obj);
        }
        public void AddLamp(CommonLibrary.Lamp obj)
        {
            ((CObjectLayer)_backgroundMap).AddLamp(obj);
        }
        public void AddRoadsideUnit(CommonLibrary.RoadsideUnit obj)
        {
            ((CObjectLayer)_backgroundMap).AddRoadsideUnit(obj);
        }
        public void AddSignalGroup(CommonLibrary.SignalGroup obj)
        {
            ((CObjectLayer)_backgroundMap).AddSignalGroup(obj);
        }

        public void AddZoomFunctionality(string initialViewBox, int initialZoomPos)
        {
            // Add Zoom Capability to the Jucntion as the last layer, such that object are dispaly on top of it
            _backgroundMap = new CZoomLayer(_backgroundMap, initialViewBox, initialZoomPos);

        }
        public void AddDragFunctionality()
        {
            // Add drag functionality
            _backgroundMap = new CDragLayer(_backgroundMap);
        }


    }
}

/*
 * Adds zoom and pan controls to the map. After the wrapped layer builds its document, a control
 * panel svg is appended to the root, two scripts are inserted at its front, and "initZoom();" is
 * added to onload. The optional start viewbox and marker position passed to the constructor become
 * calls inside the generated init function.
 */
using System.Xml;
using System.IO.Compression;
using System.IO;

namespace SvgLibrary
{
    internal class CZoomLayer : IMapDecorator
    {
        private IMap _parentObj;
        private System.Xml.XmlDocument _xSVG;

        private string _Path = "";
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        // Contextual values
        protected string _strViewBox;
        /// <summary>
        /// An empty _strViewBox means there is no start viewbox. _iZoomPos is always passed to
        /// initMarkerPosition and defaults to 0.
        /// </summary>
        protected int _iZoomPos;

        // Constructor
        public CZoomLayer(IMap parentObj)
        {
            _parentObj = parentObj;
            _strViewBox = "";
            _iZoomPos = 0;
        }

        // Constructor
        public CZoomLayer(IMap parentObj, string initialViewBox, int initialZoomPos)
        {
            _parentObj = parentObj;
            _strViewBox = initialViewBox;
            _iZoomPos = initialZoomPos;
        }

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

        public System.Xml.XmlDocument GenerateSVG()
        {
            _xSVG = _parentObj.GenerateSVG();

            AddZoomFunctions();

            return _xSVG;
        }

        // Contextual methods
        protected void AddZoomFunctions()
        {
            // Fragments are parsed in a scratch document and then imported, because nodes belong
            // to the document that created them.
            System.Xml.XmlDocument xFrag = new System.Xml.XmlDocument();
            string strSVG = @"
			<tmp xmlns:xlink='http://www.w3.org/1999/xlink'>
				<svg id='zoomSVG' x='0' y='0' width='1000' height='1000' preserveAspectRatio='none' viewBox='0 0 1000 1000'>
					<image x='17' y='10' width='18' height='18' xlink:href='../UI/openlayers2.8/img/north-mini.png' id='zoomArrowTop'/>
					<image x='17' y='46' width='18' height='18' xlink:href='../UI/openlayers2.8/img/south-mini.png' id='zoomArrowBottom'/>
					<image x='26' y='28' width='18' height='18' xlink:href='../UI/openlayers2.8/img/east-mini.png'  id='zoomArrowRight'/>
					<image x='8' y='28' width='18' height='18' xlink:href='../UI/openlayers2.8/img/west-mini.png'  id='zoomArrowLeft'/>					
					<image x='17' y='88' width='18' height='110' xlink:href='../UI/openlayers2.8/img/zoombar1.png'></image>
					<image x='16' y='343' width='20' height='9' xlink:href='../UI/openlayers2.8/img/slider.png' id='zoomMarker'></image>
					<image x='17' y='70' width='18' height='18' xlink:href='../UI/openlayers2.8/img/zoom-plus-mini.png' id='zoomBtnZoomIn'></image>
					<image x='17' y='198' width='18' height='18' xlink:href='../UI/openlayers2.8/img/zoom-minus-mini.png' id='zoomBtnZoomOut'></image>
				</svg>
			</tmp>";
            xFrag.LoadXml(strSVG);
            // Appended last to the root, so the control panel is drawn after, and above, the map.
            // The default parse drops whitespace-only text, so FirstChild is the svg element
            // itself.
            _xSVG.DocumentElement.AppendChild(_xSVG.ImportNode((xFrag.DocumentElement.FirstChild).CloneNode(true), true));

            // Add required javascript
            strSVG = @"	
			<tmp xmlns:xlink='http://www.w3.org/1999/xlink'>
				<script type='text/ecmascript' xlink:href='../Scripts/zoomManager.js'/>
				<script type='text/ecmascript' />
			</tmp>";
            // LoadXml replaces the scratch document's previous content.
            xFrag.LoadXml(strSVG);

            string strContent = @"
			var _objZoomManager;
		
			function initZoom(){
				var svgZoom = document.getElementById('zoomSVG');
				_objZoomManager = new zoomManager( svgZoom );
			";
            // For example, position 3 with viewbox "0 0 500 400" gives an init function that calls
            // initMarkerPosition( 3 ) and then initViewbox( '0 0 500 400' ). With an empty
            // viewbox, only the first call is made.
            strContent += "_objZoomManager._oMarker.initMarkerPosition( " + _iZoomPos + @" );
				";
            if (_strViewBox.Length > 0)
                strContent += "_objZoomManager.initViewbox( '" + _strViewBox + @"' );
				";
            strContent += "}";
            System.Xml.XmlCDataSection xCData = xFrag.CreateCDataSection(strContent);
            // LastChild is the empty inline script element, which receives the generated code.
            xFrag.DocumentElement.LastChild.AppendChild(xCData);
            System.Xml.XmlNodeList lstScripts = xFrag.DocumentElement.ChildNodes;
            // Walking backwards while inserting each node at the front keeps the fragment order,
            // zoomManager.js before the inline script, at the top of the root.
            for (int i = lstScripts.Count - 1; i >= 0; i--)
            {
                _xSVG.DocumentElement.InsertBefore(_xSVG.ImportNode(lstScripts.Item(i).CloneNode(true), true), _xSVG.DocumentElement.FirstChild);
            }

            // Add the initial Init
            string _onLoad = "";
            // Keeps any handlers already set by inner layers, and the zoom call runs after them.
            if (_xSVG.DocumentElement.HasAttribute("onload"))
                _onLoad = _xSVG.DocumentElement.GetAttribute("onload");
            _onLoad += "initZoom();";
            _xSVG.DocumentElement.SetAttribute("onload", _onLoad);
        }
    }
}

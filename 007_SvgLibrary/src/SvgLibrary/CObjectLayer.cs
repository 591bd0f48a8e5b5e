/*
 * Draws the intersection's equipment onto the map. Objects are first collected through the Add
 * methods into arrays. GenerateSVG then builds the wrapped document, adds the script files the
 * objects need, appends one group per kind of object inside the inner svg "mapSVG", and chains its
 * init calls onto the root onload. The Add methods must be called before GenerateSVG; objects
 * added afterwards only appear in the next generated document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonLibrary;


namespace SvgLibrary
{
    internal partial class CObjectLayer : IMapDecorator
    {
        // Reference to the parent object
        protected IMap _parentObj;
        // Reference to the _xSVG object
        protected System.Xml.XmlDocument _xSVG;

        /// <summary>
        /// There is one array per kind of object. Each starts empty and is replaced by a copy one
        /// element longer on every Add, so the order of adding is the drawing order inside each
        /// group.
        /// </summary>
        protected CommonLibrary.Controller[] _vControllers;
        protected CommonLibrary.Detector[] _vDetectors;
        protected CommonLibrary.Lamp[] _vLamps;
        protected CommonLibrary.RoadsideUnit[] _vRoadsideUnits;
        protected CommonLibrary.SignalGroup[] _vSignalGroups;

        public IMap parentObj
        {
            get
            {
                return _parentObj;
            }
        }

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
        public CObjectLayer(IMap parentObj)
        {
            _parentObj = parentObj;
            _vControllers = new CommonLibrary.Controller[0];
            _vDetectors = new CommonLibrary.Detector[0];
            _vLamps = new CommonLibrary.Lamp[0];
            _vRoadsideUnits = new CommonLibrary.RoadsideUnit[0];
            _vSignalGroups = new CommonLibrary.SignalGroup[0];
        }

        // IMap implementation
        public System.Xml.XmlDocument GenerateSVG()
        {
            // Generate the svg map
            _xSVG = _parentObj.GenerateSVG();

            // Add required javascript on Drag functions
            System.Xml.XmlElement xScript = _xSVG.CreateElement("script");
            xScript.SetAttribute("type", "text/ecmascript");
            System.Xml.XmlAttribute xsrcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
            xsrcAtt.Value = "../Scripts/ObjectLayer.js";
            xScript.Attributes.Append(xsrcAtt);
            // ObjectLayer.js goes after the last top-level script already present, or first in the
            // root when there is none, so scripts from inner layers load before it.
            System.Xml.XmlNodeList lstScript = _xSVG.SelectNodes("/svg/script");
            if (lstScript.Count <= 0)
            {
                _xSVG.DocumentElement.InsertBefore(xScript, _xSVG.DocumentElement.FirstChild);
            }
            else
            {
                _xSVG.DocumentElement.InsertAfter(xScript, lstScript[lstScript.Count - 1]);
            }

            xScript = _xSVG.CreateElement("script");
            xScript.SetAttribute("type", "text/ecmascript");
            xsrcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
            xsrcAtt.Value = "../Scripts/cdrag.js";
            xScript.Attributes.Append(xsrcAtt);
            // cdrag.js is placed ahead of every other script, including the one just added.
            _xSVG.DocumentElement.InsertBefore(xScript, _xSVG.DocumentElement.FirstChild);


            // Now Add objects
            AddControllers();
            AddDetectors();
            // Group order sets painting order: controllers, detectors, signal groups with their
            // lamps, then roadside units, which end up on top.
            AddSignalGroups();
            AddLamps();
            AddRoadsideUnits();

            // Inner layers may already have set onload. Their calls are kept, and the two added
            // here run after them.
            string strOnLoad = "";
            if (_xSVG.DocumentElement.HasAttribute("onload"))
            {
                strOnLoad = _xSVG.DocumentElement.GetAttribute("onload");
            }

            // aggiungo chiamate a inizializzazione
            strOnLoad += "Initialize(evt);" +
                   "initDraggableElements();";
            
            // inizializzo
            _xSVG.DocumentElement.SetAttribute("onload", strOnLoad);


            return _xSVG;
        }

        /// <summary>
        /// Grows the array by one on each call. With three controllers stored, a new array of four
        /// is made, the three are copied into indices 0 to 2, and obj lands at index 3. Nothing is
        /// checked, so null or duplicate objects are stored as given. The other Add methods follow
        /// the same pattern.
        /// </summary>
        public void AddController(CommonLibrary.Controller obj)
        {
            int iId = _vControllers.Length;
            CommonLibrary.Controller[] vNewControllers = new CommonLibrary.Controller[iId + 1];
            if (iId > 0)
            {
                _vControllers.CopyTo(vNewControllers, 0);
            }
            vNewControllers[iId] = obj;
            _vControllers = vNewControllers;
        }
        public void AddDetector(CommonLibrary.Detector obj)
        {
            int iId = _vDetectors.Length;
            CommonLibrary.Detector[] vNewDetectors = new CommonLibrary.Detector[iId + 1];
            if (iId > 0)
            {
                _vDetectors.CopyTo(vNewDetectors, 0);
            }
            vNewDetectors[iId] = obj;
            _vDetectors = vNewDetectors;
        }
        public void AddLamp(CommonLibrary.Lamp obj)
        {
            int iId = _vLamps.Length;
            CommonLibrary.Lamp[] vNewLamps = new CommonLibrary.Lamp[iId + 1];
            if (iId > 0)
            {
                _vLamps.CopyTo(vNewLamps, 0);
            }
            vNewLamps[iId] = obj;
            _vLamps = vNewLamps;
        }
        public void AddRoadsideUnit(CommonLibrary.RoadsideUnit obj)
        {
            int iId = _vRoadsideUnits.Length;
            CommonLibrary.RoadsideUnit[] vNewRoadsideUnits = new CommonLibrary.RoadsideUnit[iId + 1];
            if (iId > 0)
            {
                _vRoadsideUnits.CopyTo(vNewRoadsideUnits, 0);
            }
            vNewRoadsideUnits[iId] = obj;
            _vRoadsideUnits = vNewRoadsideUnits;
        }
        public void AddSignalGroup(CommonLibrary.SignalGroup obj)
        {
            int iId = _vSignalGroups.Length;
            CommonLibrary.SignalGroup[] vNewSignalGroups = new CommonLibrary.SignalGroup[iId + 1];
            if (iId > 0)
            {
                _vSignalGroups.CopyTo(vNewSignalGroups, 0);
            }
            vNewSignalGroups[iId] = obj;
            _vSignalGroups = vNewSignalGroups;
        }





        /************************************************************ 
         *		Methods to draw objects into the map 				*           
        *************************************************************/

        protected void AddControllers()
        {
            // The inner svg with id mapSVG comes from the background template. The group is
            // created and appended even when there are no controllers.
            System.Xml.XmlElement groupController = _xSVG.CreateElement("g");
            groupController.SetAttribute("id", "controllersGroup");
            _xSVG.SelectSingleNode("//svg[@id='mapSVG']").AppendChild(groupController);
            for (int i = 0; i < _vControllers.Length; i++)
            {
                CommonLibrary.Controller obj = _vControllers[i];
                // An object is drawn only if at least one coordinate is positive. For example, (0,
                // 5) is drawn, while (0, 0) or two negative coordinates are skipped.
                if (obj._posX > 0 || obj._posY > 0)
                {
                    System.Xml.XmlElement xnew = _xSVG.CreateElement("image");
                    xnew.SetAttribute("x", "" + obj._posX);

                    xnew.SetAttribute("y", "" + obj._posY);
                    xnew.SetAttribute("width", "" + obj._width);
                    xnew.SetAttribute("height", "" + obj._height);
                    // The image id is built from objectId, for example "controller_12".
                    xnew.SetAttribute("id", "controller_" + obj.objectId);
                    xnew.AppendChild(_xSVG.CreateElement("descr"));
                    xnew.SelectSingleNode("descr").InnerText = obj.ExtendedDescription;

                    System.Xml.XmlAttribute srcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
                    // Every controller gets the same symbol image.
                    srcAtt.Value = "../Symbols/controllers/controller_0-0.png";
                    xnew.Attributes.Append(srcAtt);
                    groupController.AppendChild(xnew);

                }
            }
        }

        /// <summary>
        /// Builds one empty g element per signal group inside a shared "lampsGroup" container,
        /// which starts with a fixed "group_0" element. For example, objectId 7, progress id 2 and
        /// controller 4 give id "group_7", prgId "group_2" and controllerId "4".
        /// </summary>
        protected void AddSignalGroups()
        {
            System.Xml.XmlElement xnew;
            System.Xml.XmlElement InitGroup;
            System.Xml.XmlElement lampsGroup = _xSVG.CreateElement("g");
            lampsGroup.SetAttribute("id", "lampsGroup");
            _xSVG.SelectSingleNode("//svg[@id='mapSVG']").AppendChild(lampsGroup);
            InitGroup = _xSVG.CreateElement("g");
            InitGroup.SetAttribute("id", "group_0");
            lampsGroup.AppendChild(InitGroup);
            for (int i = 0; i < _vSignalGroups.Length; i++)
            {
                xnew = _xSVG.CreateElement("g");
                xnew.SetAttribute("id", "group_" + _vSignalGroups[i].objectId);
                xnew.SetAttribute("prgId", "group_" + _vSignalGroups[i]._iProgressId);
                xnew.SetAttribute("controllerId", "" + _vSignalGroups[i]._iControllerId);

                lampsGroup.AppendChild(xnew);

            }

        }

        /// <summary>
        /// Builds a hidden square bus image of the given size for a signal group element. Its id
        /// joins the group's controllerId and prgId, so "4" and "group_2" give "prio_4_group_2".
        /// The image is returned, not inserted, so the caller decides where it goes.
        /// </summary>
        private System.Xml.XmlElement CreatePriorityImage(System.Xml.XmlElement xSignalGroup, float xpos, float ypos, float larghezza_icona_pt)
        {
            string sId = xSignalGroup.GetAttribute("controllerId") + "_" + xSignalGroup.GetAttribute("prgId");

            System.Xml.XmlElement pribus = _xSVG.CreateElement("image");
            pribus.SetAttribute("id", "prio_" + sId);
            pribus.SetAttribute("x", xpos.ToString());
            pribus.SetAttribute("y", ypos.ToString());
            pribus.SetAttribute("width", larghezza_icona_pt.ToString());
            pribus.SetAttribute("height", larghezza_icona_pt.ToString());
            pribus.SetAttribute("style", "visibility:hidden");

            System.Xml.XmlAttribute srcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
            string imgPath = "../Img/bus_PT.png";
            srcAtt.Value = imgPath;
            pribus.Attributes.Append(srcAtt);

            return pribus;
        }
        /// <summary>
        /// Uses the same drawing rule as controllers: a unit is drawn only if one coordinate is
        /// positive. Its id is "roadsideUnit_" plus objectId, and its descr text is objectId
        /// followed by the type description in parentheses.
        /// </summary>
        protected void AddRoadsideUnits()
        {
            System.Xml.XmlElement groupRoadsideUnit = _xSVG.CreateElement("g");
            groupRoadsideUnit.SetAttribute("id", "roadsideUnitsGroup");
            _xSVG.SelectSingleNode("//svg[@id='mapSVG']").AppendChild(groupRoadsideUnit);
            for (int i = 0; i < _vRoadsideUnits.Length; i++)
            {
                CommonLibrary.RoadsideUnit obj = _vRoadsideUnits[i];
                if (obj._posX > 0 || obj._posY > 0)
                {
                    System.Xml.XmlElement xnew = _xSVG.CreateElement("image");
                    xnew.SetAttribute("id", "roadsideUnit_" + obj.objectId);
                    xnew.SetAttribute("x", "" + obj._posX);

                    xnew.SetAttribute("y", "" + obj._posY);
                    xnew.SetAttribute("width", "" + obj._width);
                    xnew.SetAttribute("height", "" + obj._height);
                    xnew.AppendChild(_xSVG.CreateElement("descr"));
                    xnew.SelectSingleNode("descr").InnerText = obj.objectId.ToString() + " (" + obj._strTypeDescription + ")";

                    System.Xml.XmlAttribute srcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
                    // All roadside units share one symbol image.
                    srcAtt.Value = "../Symbols/rsus/roadsideUnit_noinfo.png";
                    xnew.Attributes.Append(srcAtt);
                    groupRoadsideUnit.AppendChild(xnew);
                }
            }
        }

    }
}

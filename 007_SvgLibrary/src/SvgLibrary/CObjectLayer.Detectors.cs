using System;

namespace SvgLibrary
{
    internal partial class CObjectLayer
    {
        protected void AddDetectors()
        {
            System.Xml.XmlElement groupDetector = _xSVG.CreateElement("g");
            groupDetector.SetAttribute("id", "detectorsGroup");
            _xSVG.SelectSingleNode("//svg[@id='mapSVG']").AppendChild(groupDetector);
            for (int i = 0; i < _vDetectors.Length; i++)
            {
                CommonLibrary.Detector obj = _vDetectors[i];
                if (obj._posX > 0 || obj._posY > 0)
                {
                    System.Xml.XmlElement xnew = CreateSymbolImage("detector_" + obj.objectId, obj, obj.ExtendedDescription);
                    groupDetector.AppendChild(xnew);
                }
            }
        }

        protected void AddLamps()
        {
            // Lamps go into the placeholder of their signal group (drawn by AddSignalGroups), so
            // that the scripts colour them with the group's state.
            System.Xml.XmlNode lampsGroup = _xSVG.SelectSingleNode("//g[@id='lampsGroup']");
            for (int i = 0; i < _vLamps.Length; i++)
            {
                CommonLibrary.Lamp obj = _vLamps[i];
                if (obj._posX > 0 || obj._posY > 0)
                {
                    System.Xml.XmlNode signalGroup = lampsGroup.SelectSingleNode("g[@id='group_" + obj._iSignalGroupId + "']");
                    System.Xml.XmlElement xnew = CreateSymbolImage("lamp_" + obj.objectId, obj, obj.GetDescription());
                    (signalGroup ?? lampsGroup).AppendChild(xnew);
                }
            }
        }

        private System.Xml.XmlElement CreateSymbolImage(string id, CommonLibrary.OmniaUICustomObject obj, string description)
        {
            System.Xml.XmlElement xnew = _xSVG.CreateElement("image");
            xnew.SetAttribute("id", id);
            xnew.SetAttribute("x", "" + obj._posX);
            xnew.SetAttribute("y", "" + obj._posY);
            xnew.SetAttribute("width", "" + obj._width);
            xnew.SetAttribute("height", "" + obj._height);
            if (obj._iRotationAngle != 0)
            {
                // rotated around the symbol's centre
                xnew.SetAttribute("transform", "rotate(" + obj._iRotationAngle + " " + (obj._posX + obj._width / 2f) + " " + (obj._posY + obj._height / 2f) + ")");
            }
            xnew.AppendChild(_xSVG.CreateElement("descr"));
            xnew.SelectSingleNode("descr").InnerText = description;

            System.Xml.XmlAttribute srcAtt = _xSVG.CreateAttribute("xlink", "href", "http://www.w3.org/1999/xlink");
            srcAtt.Value = "../Symbols/" + obj._strSymbol;
            xnew.Attributes.Append(srcAtt);
            return xnew;
        }
    }
}

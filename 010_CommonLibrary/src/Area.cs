/*
 * Area is a UI object that adds a parent area id and a zoom scale, and converts to and from an XML
 * string whose root Area element wraps the base OmniaUIObject element. The zoom scale is written
 * and read with the invariant culture, so its text reads back the same under any locale.
 */
using System;
using System.Xml;
using System.Globalization;

namespace CommonLibrary {
    [Serializable]
    public class Area : OmniaUIObject {
        public int _iParentArea;
        public float _iZoomScale;

        public Area(int areaId) : base(areaId) {
            _iParentArea = 0;
            _iZoomScale = 0;
        }

        /// <summary>
        /// Any failure is swallowed: fields read before it keep their values and the rest stay at
        /// their defaults. _iParentArea and _iZoomScale are read before Init, so a document that
        /// lacks the OmniaUIObject element still keeps them.
        /// </summary>
        public Area(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            try {
                doc.LoadXml(strXml);
                _iParentArea = Convert.ToInt32(doc.SelectSingleNode("/Area/_iParentArea").InnerText);
                _iZoomScale = float.Parse(doc.SelectSingleNode("/Area/_iZoomScale").InnerText, CultureInfo.InvariantCulture);
                Init((XmlElement)doc.SelectSingleNode("/Area/OmniaUIObject"));
            } catch {
                // Invalid XML
            }
        }
        public override string ToString() {
            return "<Area>" + base.ToString() +
                "<_iZoomScale>" + _iZoomScale.ToString(CultureInfo.InvariantCulture) + "</_iZoomScale>" +
                "<_iParentArea>" + _iParentArea.ToString() + "</_iParentArea>" +
                "</Area>";
        }
    }
}

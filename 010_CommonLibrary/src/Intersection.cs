/*
 * Intersection is a UI object that links a controller, a roadside unit and an area. Its label is
 * built from its id, its own description and the controller's description. It round-trips through
 * an Intersection root that wraps the base OmniaUIObject element. The string constructor swallows
 * errors, so a partial document still yields an object instead of an exception.
 */
using System;
using System.Xml;
using System.Security;

namespace CommonLibrary {
    [Serializable]
    public class Intersection : OmniaUIObject {
        public int _iControllerId;
        public string _strControllerDescription;
        public int _iRoadsideUnitId;
        public int _iAreaId;

        public string ExtendedDescription {
            get {
                // Example: id 12, description "Main St" and controller description "C12" give "12
                // - Main St (C12)". When the controller description equals the description it is
                // left out, giving "12 - Main St".
                string strRes = _objectId.ToString();
                // Both descriptions must be non-null here. The string constructor presets both to
                // empty, but the int constructor presets only the controller description and
                // leaves _strDescription to whatever is assigned later.
                if (_strDescription.Length > 0) {
                    strRes = strRes + " - " + _strDescription;
                }
                if (_strControllerDescription.Length > 0 && _strControllerDescription != _strDescription) {
                    strRes = strRes + " (" + _strControllerDescription + ")";
                }
                return strRes;
            }
        }

        public Intersection(int intersectionId) : base(intersectionId) {
            _iControllerId = 0;
            _strControllerDescription = "";
            _iRoadsideUnitId = 0;
            _iAreaId = 0;
        }

        /// <summary>
        /// Failures are swallowed, so a partly read object can come back; its
        /// descriptions are then left empty so ExtendedDescription still works.
        /// </summary>
        public Intersection(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            _strDescription = "";
            _strControllerDescription = "";
            try {
                doc.LoadXml(strXml);
                Init((XmlElement)doc.SelectSingleNode("/Intersection/OmniaUIObject"));
                _iControllerId = Convert.ToInt32(doc.SelectSingleNode("/Intersection/_iControllerId").InnerText);
                _strControllerDescription = doc.SelectSingleNode("/Intersection/_strControllerDescription").InnerText;
                _iRoadsideUnitId = Convert.ToInt32(doc.SelectSingleNode("/Intersection/_iRoadsideUnitId").InnerText);
                _iAreaId = Convert.ToInt32(doc.SelectSingleNode("/Intersection/_iAreaId").InnerText);
            } catch {
                // Invalid XML
            }
        }
        /// <summary>
        /// The controller description is escaped here so markup characters survive the XML
        /// read back by the string constructor.
        /// </summary>
        public override string ToString() {
            return "<Intersection>" + base.ToString() +
                "<_iControllerId>" + _iControllerId + "</_iControllerId>" +
                "<_strControllerDescription>" + SecurityElement.Escape(_strControllerDescription) + "</_strControllerDescription>" +
                "<_iRoadsideUnitId>" + _iRoadsideUnitId + "</_iRoadsideUnitId>" +
                "<_iAreaId>" + _iAreaId + "</_iAreaId>" +
                "</Intersection>";
        }
    }
}

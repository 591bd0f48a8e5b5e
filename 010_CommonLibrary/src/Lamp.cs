/*
 * Lamp is a custom UI object linked to a signal group. It starts with a default symbol and is
 * serialised as a Lamp root around the OmniaUICustomObject element.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class Lamp : OmniaUICustomObject {
        public int _iSignalGroupId;
        public Lamp(int lampId) : base(lampId) {
            _iSignalGroupId = 0;
            _strSymbol = "lamp.gif";
        }
        public Lamp(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/Lamp/OmniaUICustomObject"));
            _iSignalGroupId = Convert.ToInt32(doc.SelectSingleNode("/Lamp/_iSignalGroupId").InnerText);
        }

        /// <summary>
        /// Returns the description when it is non-null and non-empty, and otherwise the object id
        /// as text, for example "42". The null check lets this work on objects made by the int
        /// constructor, which leaves the description unset.
        /// </summary>
        public override string GetDescription() {
            if (_strDescription != null) {
                if (_strDescription.Length > 0)
                {
                    return _strDescription;
                }
                else
                    return _objectId.ToString();
            } else
                return _objectId.ToString();
        }

        public override string ToString() {
            return "<Lamp>" + base.ToString() +
                   "<_iSignalGroupId>" + this._iSignalGroupId.ToString() + "</_iSignalGroupId>" +
                   "</Lamp>";
        }
    }
}

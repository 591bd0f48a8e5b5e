/*
 * SignalGroup is a UI object for a signal group within a controller, with a progress number and a
 * maintenance code. It offers several labels: ExtendedDescription, which GetDescription and
 * getLongDescription also return, a variant prefixed with the controller id, and a short form. It
 * serialises as a SignalGroup root holding the base OmniaUIObject element and its own fields. That
 * includes a second copy of the description, which the reader applies after Init.
 */
using System;
using System.Xml;
using System.Security;

namespace CommonLibrary {
    public class SignalGroup : OmniaUIObject {

        public int _iControllerId;
        public int _iProgressId;
        public string _strMaintenanceCode;

        public string ExtendedDescriptionWithController {
            get {
                // Example: controller 4, progress 2 and description "Left turn" give "4 2 - Left
                // turn". With an empty description and code "SG2" the result is "4 2 - SG2".
                string strRes = _iControllerId.ToString() + " " + _iProgressId + " - ";
                if (_strDescription.Length > 0) {
                    return strRes + _strDescription;
                }
                return strRes + _strMaintenanceCode;
            }
        }

        public override string GetDescription() {
            return ExtendedDescription;
        }

        public string ExtendedDescription {
            get {
                // Example: progress 2, code "SG2" and description "Left" give "2 - 'SG2' (Left)".
                // _strDescription must be non-null when this runs.
                string strRes = _iProgressId.ToString();
                if (!string.IsNullOrEmpty(_strMaintenanceCode)) {
                    strRes = strRes + " - '" + _strMaintenanceCode + "'";
                }
                if (_strDescription.Length > 0) {
                    strRes = strRes + " (" + _strDescription + ")";
                }
                return strRes;
            }
        }
        public SignalGroup(int signalGroupId) : base(signalGroupId) {
        }

        public SignalGroup(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/SignalGroup/OmniaUIObject"));
            _iControllerId = Convert.ToInt32(doc.SelectSingleNode("/SignalGroup/_iControllerId").InnerText);
            _iProgressId = Convert.ToInt32(doc.SelectSingleNode("/SignalGroup/_iProgressId").InnerText);
            _strMaintenanceCode = doc.SelectSingleNode("/SignalGroup/_strMaintenanceCode").InnerText;
            // Read after Init, so this outer copy overrides the description Init took from the
            // base element.
            _strDescription = doc.SelectSingleNode("/SignalGroup/_strDescription").InnerText;
        }

        /// <summary>
        /// The outer description is written as escaped XML text, unlike the CDATA copy inside the base
        /// element.
        /// </summary>
        public override string ToString() {
            return "<SignalGroup>" + base.ToString() +
                "<_iControllerId>" + this._iControllerId + "</_iControllerId>" +
                "<_iProgressId>" + this._iProgressId + "</_iProgressId>" +
                "<_strMaintenanceCode>" + this._strMaintenanceCode + "</_strMaintenanceCode>" +
                "<_strDescription>" + SecurityElement.Escape(this._strDescription) + "</_strDescription>" +
                "</SignalGroup>";
        }

        public string getShortDescription() {
            string shortDescription = _iProgressId.ToString();
            // The code is appended in quotes only when it differs from the progress number, so
            // progress 5 with code "5" gives just "5".
            if (!string.IsNullOrEmpty(_strMaintenanceCode) && _strMaintenanceCode != _iProgressId.ToString()) {
                shortDescription = shortDescription + " '" + _strMaintenanceCode + "'";
            }
            return shortDescription;
        }
        public string getLongDescription() {
            return this.ExtendedDescription;
        }
    }
}

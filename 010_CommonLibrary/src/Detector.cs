/*
 * Detector is a custom UI object for a detector attached to a controller, with a type, progress
 * number, maintenance code, time resolution and measurement station link. GetDescription and
 * getLongDescription both return ExtendedDescription, while getShortDescription gives a compact
 * label built on the progress number. It serialises as a Detector root around the
 * OmniaUICustomObject element, and the string constructor reads that shape back without catching
 * errors.
 */
using System;
using System.Xml;


namespace CommonLibrary {
    public class Detector : OmniaUICustomObject {
        public int _iTypeID;
        public string _strTypeDescription;
        public int _iControllerID;
        public int _iProgressID;
        public string _strMaintenanceCode;
        public int _iTimeResolution;
        public int _MeasurementStationID;

        public Detector(int detectorId) : base(detectorId) {
            // Replaces the empty symbol that the base constructor sets with the detector default.
            _strSymbol = "loop.gif";
        }

        public override string GetDescription() {
            return this.ExtendedDescription;
        }
        public string ExtendedDescription {
            get {
                // Example: controller 5, progress 2 and description "Entry" give "5 2 - Entry" and
                // stop there. With no description, code "D2" and type "T" the result is "5 2 - D2
                // (T)".
                string strExtendedDescription = _iControllerID.ToString() + " " + _iProgressID.ToString() + " - ";

                // _strDescription is read with no null check, so it must be set, for instance by
                // Init, before this getter runs. A non-empty description replaces both the
                // maintenance code and the type text.
                if (_strDescription.Length > 0)
                {
                    strExtendedDescription += _strDescription;
                    return strExtendedDescription;
                }

                if (!string.IsNullOrEmpty(_strMaintenanceCode))
                {
                    strExtendedDescription += _strMaintenanceCode;
                }
                if (!string.IsNullOrEmpty(_strTypeDescription)) {
                    strExtendedDescription = strExtendedDescription + " (" + _strTypeDescription + ")";
                }
                return strExtendedDescription;
            }
        }
        /// <summary>
        /// Strings read here are never null; the int constructor leaves them null, which
        /// ExtendedDescription treats as empty.
        /// </summary>
        public Detector(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/Detector/OmniaUICustomObject"));
            _iTypeID = Convert.ToInt32(doc.SelectSingleNode("/Detector/_iTypeID").InnerText);
            _strTypeDescription = doc.SelectSingleNode("/Detector/_strTypeDescription").InnerText;
            _iControllerID = Convert.ToInt32(doc.SelectSingleNode("/Detector/_iControllerID").InnerText);
            _iProgressID = Convert.ToInt32(doc.SelectSingleNode("/Detector/_iProgressID").InnerText);
            _strMaintenanceCode = doc.SelectSingleNode("/Detector/_strMaintenanceCode").InnerText;
            _iTimeResolution = Convert.ToInt32(doc.SelectSingleNode("/Detector/_iTimeResolution").InnerText);
            _MeasurementStationID = Convert.ToInt32(doc.SelectSingleNode("/Detector/_MeasurementStationID").InnerText);
        }

        public override string ToString() {
            return "<Detector>" + base.ToString() +
                   "<_iTypeID>" + this._iTypeID.ToString() + "</_iTypeID>" +
                   "<_strTypeDescription>" + System.Security.SecurityElement.Escape(_strTypeDescription) + "</_strTypeDescription>" +
                   "<_iControllerID>" + this._iControllerID.ToString() + "</_iControllerID>" +
                   "<_iProgressID>" + this._iProgressID.ToString() + "</_iProgressID>" +
                   "<_iTimeResolution>" + this._iTimeResolution.ToString() + "</_iTimeResolution>" +
                   "<_strMaintenanceCode>" + this._strMaintenanceCode + "</_strMaintenanceCode>" +
                   "<_MeasurementStationID>" + this._MeasurementStationID.ToString() + "</_MeasurementStationID>" +
                   "</Detector>";
        }
        /// <summary>
        /// Example: progress 3 with code "A1" gives "3 'A1'", while code "3" or an empty code gives
        /// just "3". A code equal to the progress number is dropped so the number is not shown
        /// twice.
        /// </summary>
        public string getShortDescription() {
            string shortDescription = _iProgressID.ToString();
            if (!string.IsNullOrEmpty(_strMaintenanceCode) && _strMaintenanceCode != _iProgressID.ToString()) {
                shortDescription = shortDescription + " '" + _strMaintenanceCode + "'";
            }
            return shortDescription;
        }
        public string getLongDescription() {
            return this.ExtendedDescription;
        }
    }
}

/*
 * Controller is a UI object with a type, a roadside unit link, map coordinates and an external
 * code. It is written as a Controller root around the base OmniaUIObject element, and the string
 * constructor reads that same shape back. ExtendedDescription builds the label that GetDescription
 * returns, so every GetDescription call on a Controller gets the combined id, description and type
 * text.
 */
using System;
using System.Xml;
using System.Globalization;

namespace CommonLibrary {
    public class Controller : OmniaUIObject {
        public int _iTypeID;
        public string _strTypeDescription;
        public int _iRoadsideUnitID;
        public float _mapPosX;
        public float _mapPosY;
        public string _strExternalCode;

        public Controller(int controllerId) : base(controllerId){
            _iTypeID = 0;
            _strTypeDescription = "";
            _iRoadsideUnitID = 0;
            _mapPosX = 0;
            _mapPosY = 0;
            _strExternalCode = "";
        }

        /// <summary>
        /// Nothing is caught here: malformed XML or any missing element throws to the caller, for
        /// example OmniaUIObject.CreateObject.
        /// </summary>
        public Controller(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/Controller/OmniaUIObject"));
            _iTypeID = Convert.ToInt32(doc.SelectSingleNode("/Controller/_iTypeID").InnerText);
            _strTypeDescription = doc.SelectSingleNode("/Controller/_strTypeDescription").InnerText;
            // Commas become the invariant decimal point before parsing, so "12,5" and "12.5" both
            // read as 12.5. This lets map positions written by ToString under a comma-decimal
            // culture load again.
            string strMapPosX = doc.SelectSingleNode("/Controller/_mapPosX").InnerText.Replace(",", NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
            _mapPosX = (float)Convert.ToDouble(strMapPosX, NumberFormatInfo.InvariantInfo);
            string strMapPosY = doc.SelectSingleNode("/Controller/_mapPosY").InnerText.Replace(",", NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
            _mapPosY = (float)Convert.ToDouble(strMapPosY, NumberFormatInfo.InvariantInfo);
            _iRoadsideUnitID = Convert.ToInt32(doc.SelectSingleNode("/Controller/_iRoadsideUnitID").InnerText);
            _strExternalCode = doc.SelectSingleNode("/Controller/_strExternalCode").InnerText;
        }

        public override string GetDescription() {
            return ExtendedDescription;
        }

        public string ExtendedDescription {
            get {
                string strDescription;
                // Example: with an empty external code and id 7 this starts as "7". A description
                // "North" turns it into "7 - North", so the object id replaces any external code.
                // A type "TX" then gives "7 - North (TX)". With external code "EX1" and no
                // description or type, the result is "EX1".
                strDescription = _strExternalCode.Length > 0
                    ? _strExternalCode 
                    : objectId.ToString();

                if (_strDescription.Length > 0) {
                    strDescription = _objectId + " - " + _strDescription;
                }

                if (_strTypeDescription.Length > 0) {
                    strDescription = strDescription + " (" + _strTypeDescription + ")";
                }
                return strDescription;
            }
        }

        public override string ToString() {
            string xml = "<Controller>";
            xml += base.ToString();
            xml += "<_iTypeID>";
            xml += this._iTypeID.ToString();
            xml += "</_iTypeID>";
            xml += "<_strTypeDescription>";
            // The type description is escaped so that characters such as & or < still parse when
            // the string constructor reads the text back.
            xml += System.Security.SecurityElement.Escape(_strTypeDescription);
            xml += "</_strTypeDescription>";
            xml += "<_mapPosX>";
            xml += _mapPosX.ToString();
            xml += "</_mapPosX>";
            xml += "<_mapPosY>";
            xml += _mapPosY.ToString();
            xml += "</_mapPosY>";
            xml += "<_iRoadsideUnitID>";
            xml += _iRoadsideUnitID.ToString();
            xml += "</_iRoadsideUnitID>";
            xml += "<_strExternalCode>";
            xml += _strExternalCode;
            xml += "</_strExternalCode>";
            xml += "</Controller>";
            return xml;
        }
    }
}

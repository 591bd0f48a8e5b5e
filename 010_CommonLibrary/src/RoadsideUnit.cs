/*
 * RoadsideUnit is a UI object with a type and map coordinates, serialised as a RoadsideUnit root
 * around the base OmniaUIObject element. Its label, which GetDescription returns, is the id
 * followed by the type in brackets.
 */
using System;
using System.Xml;
using System.Globalization;

namespace CommonLibrary {
    public class RoadsideUnit : OmniaUIObject {
        public int _iTypeID;
        public string _strTypeDescription;
        public float _mapPosX;
        public float _mapPosY;

        public override string GetDescription() {
            return ExtendedDescription;
        }

        public string ExtendedDescription {
            get {
                // Example: id 9 with type "TypeA" gives "9 (TypeA)". A null type, as the int
                // constructor leaves it, gives "9 ()" because concatenation treats null as empty.
                return this._objectId + " (" + _strTypeDescription + ")";
            }
        }

        public RoadsideUnit(int roadsideUnitId) : base(roadsideUnitId) {
        }

        public RoadsideUnit(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/RoadsideUnit/OmniaUIObject"));
            _iTypeID = Convert.ToInt32(doc.SelectSingleNode("/RoadsideUnit/_iTypeID").InnerText);
            _strTypeDescription = doc.SelectSingleNode("/RoadsideUnit/_strTypeDescription").InnerText;
            // A comma is turned into the invariant decimal point before parsing, so "3,25" and
            // "3.25" both read as 3.25. This lets map positions that ToString wrote under a
            // comma-decimal culture load again.
            string strMapPosX = doc.SelectSingleNode("/RoadsideUnit/_mapPosX").InnerText.Replace(",", NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
            _mapPosX = (float)Convert.ToDouble(strMapPosX, NumberFormatInfo.InvariantInfo);
            string strMapPosY = doc.SelectSingleNode("/RoadsideUnit/_mapPosY").InnerText.Replace(",", NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
            _mapPosY = (float)Convert.ToDouble(strMapPosY, NumberFormatInfo.InvariantInfo);
        }

        public override string ToString() {
            return "<RoadsideUnit>" + base.ToString() +
                "<_iTypeID>" + this._iTypeID.ToString() + "</_iTypeID>" +
                "<_strTypeDescription>" + System.Security.SecurityElement.Escape(_strTypeDescription) + "</_strTypeDescription>" +
                "<_mapPosX>" + _mapPosX.ToString() + "</_mapPosX>" +
                "<_mapPosY>" + _mapPosY.ToString() + "</_mapPosY>" +
                "</RoadsideUnit>";
        }

    }
}

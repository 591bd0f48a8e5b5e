/*
 * Movement is a custom UI object for a movement on a road, holding movement and road ids, a
 * progress number and two text fields. ExtendedDescription combines the road name and the progress
 * number. ToString writes a Movement root around the OmniaUICustomObject element with both text
 * fields escaped, and the string constructor reads that shape back without catching errors.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class Movement : OmniaUICustomObject {
        public int _iMovementID;
        public int _iRoadID;
        public int _iProgressID;
        /// <summary>
        /// The empty starting values let ToString call .ToString() on these fields before any value
        /// has been assigned.
        /// </summary>
        public string _strMovementDescription = "";
        public string _strRoadName = "";

        /// <summary>
        /// Example: road "Via Roma" with progress 3 gives "Via Roma 3". Throws if _strRoadName is
        /// set to null.
        /// </summary>
        public string ExtendedDescription {
            get {
                return _strRoadName.ToString() + " " + _iProgressID.ToString();
            }
        }
        /// <summary>
        /// The string fields stay empty here until they are set.
        /// </summary>
        public Movement(int movementID) : base(movementID) {

        }
        public Movement(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/Movement/OmniaUICustomObject"));
            _iMovementID = Convert.ToInt32(doc.SelectSingleNode("/Movement/_iMovementID").InnerText);
            _iRoadID = Convert.ToInt32(doc.SelectSingleNode("/Movement/_iRoadID").InnerText);
            _iProgressID = Convert.ToInt32(doc.SelectSingleNode("/Movement/_iProgressID").InnerText);
            // InnerText of an empty element is an empty string rather than null, so both text
            // fields stay non-null after reading.
            _strMovementDescription = doc.SelectSingleNode("/Movement/_strMovementDescription").InnerText;
            _strRoadName = doc.SelectSingleNode("/Movement/_strRoadName").InnerText;
        }

        public override string ToString() {
            return "<Movement>" + base.ToString() +
                "<_iMovementID>" + _iMovementID.ToString() + "</_iMovementID>" +
                "<_iRoadID>" + _iRoadID.ToString() + "</_iRoadID>" +
                "<_iProgressID>" + _iProgressID.ToString() + "</_iProgressID>" +
                "<_strMovementDescription>" + System.Security.SecurityElement.Escape(_strMovementDescription.ToString()) + "</_strMovementDescription>" +
                "<_strRoadName>" + System.Security.SecurityElement.Escape(_strRoadName.ToString()) + "</_strRoadName>" +
                "</Movement>";
        }
    }
}

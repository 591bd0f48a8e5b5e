/*
 * MeasurementStation is a UI object with a road description and a time resolution. It is written
 * as a MeasurementStation root around the base OmniaUIObject element and read back by the string
 * constructor, which lets XML and parse errors propagate.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class MeasurementStation : OmniaUIObject {
        public string _strRoadDescription;
        public int _iTimeResolution;

        public MeasurementStation(int stationId) : base(stationId) {
        }
        public MeasurementStation(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/MeasurementStation/OmniaUIObject"));
            _strRoadDescription = doc.SelectSingleNode("/MeasurementStation/_strRoadDescription").InnerText;
            _iTimeResolution = Convert.ToInt32(doc.SelectSingleNode("/MeasurementStation/_iTimeResolution").InnerText);
        }
        public override string ToString() {
            return "<MeasurementStation>" + base.ToString() +
                "<_strRoadDescription>" + System.Security.SecurityElement.Escape(_strRoadDescription) + "</_strRoadDescription>" +
                "<_iTimeResolution>" + _iTimeResolution.ToString() + "</_iTimeResolution>" +
                "</MeasurementStation>";
        }
    }
}

/*
 * SignalStatus is a UI object that carries a timestamp and a status code, written as a
 * SignalStatus root around the base OmniaUIObject element. The timestamp uses the round-trip
 * format, so its kind survives and the text does not depend on culture.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class SignalStatus : OmniaUIObject {
        public DateTime _DateTime;
        public int _Status;

        /// <summary>
        /// Leaves _DateTime at its default value and _Status at 0.
        /// </summary>
        public SignalStatus() : base(0) {

        }
        public SignalStatus(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/SignalStatus/OmniaUIObject"));
            // Read back keeping the kind; the round-trip "o" format used by ToString parses
            // back through this call.
            _DateTime = XmlConvert.ToDateTime(doc.SelectSingleNode("/SignalStatus/_DateTime").InnerText, XmlDateTimeSerializationMode.RoundtripKind);
            _Status = Convert.ToInt32(doc.SelectSingleNode("/SignalStatus/_Status").InnerText);

        }

        public override string ToString() {
            return "<SignalStatus>" + base.ToString() +
                "<_DateTime>" + this._DateTime.ToString("o") + "</_DateTime>" +
                "<_Status>" + this._Status.ToString() + "</_Status>" +
                "</SignalStatus>";
        }
    }
}

/*
 * RoadsideUnitPlan is a plan tied to a roadside unit, with a progress number, an offset and a
 * revision text. It is written as a RoadsideUnitPlan root around the OmniaPlan element, and the
 * revision is escaped by hand before it is written.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class RoadsideUnitPlan : OmniaPlan {
        public int _iRoadsideUnitId;
        public int _iProgressId;
        public int _iOffset;
        public string _strRevision = "";

        public RoadsideUnitPlan(int planId) : base(planId) {

        }

        /// <summary>
        /// Built on the int base constructor. Any failure is swallowed, which leaves unread fields
        /// at their defaults and _strRevision empty.
        /// </summary>
        public RoadsideUnitPlan(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            try {
                doc.LoadXml(strXml);

                // Init reads the base plan from the OmniaPlan element that ToString writes inside
                // the root element.
                Init((XmlElement)doc.SelectSingleNode("//RoadsideUnitPlan/OmniaPlan"));
                _iRoadsideUnitId = Convert.ToInt32(doc.SelectSingleNode("//RoadsideUnitPlan/_iRoadsideUnitId").InnerText);
                _iProgressId = Convert.ToInt32(doc.SelectSingleNode("//RoadsideUnitPlan/_iProgressId").InnerText);
                _iOffset = Convert.ToInt32(doc.SelectSingleNode("//RoadsideUnitPlan/_iOffset").InnerText);
                _strRevision = doc.SelectSingleNode("//RoadsideUnitPlan/_strRevision").InnerText;
                // InnerText has already decoded the XML entities; this extra pass turns any
                // literal "&lt;" or "&gt;" text still left into angle brackets.
                _strRevision = _strRevision.Replace("&lt;", "<").Replace("&gt;", ">");
            } catch {
                // Invalid XML or missing fields in XML
            }
        }

        public override string ToString() {
            // Ampersands and angle brackets are escaped.
            string revision = _strRevision.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
            return "<RoadsideUnitPlan>" + base.ToString() + "<_iRoadsideUnitId>" + this._iRoadsideUnitId +
                        "</_iRoadsideUnitId><_iProgressId>" + this._iProgressId +
                        "</_iProgressId><_iOffset>" + this._iOffset +
                        "</_iOffset><_strRevision>" + revision +
                        "</_strRevision></RoadsideUnitPlan>";

        }
    }
}

/*
 * ControllerPlan is a plan tied to a controller and a progress number. It is serialised as a
 * ControllerPlan root that holds the base OmniaPlan element plus its own two fields, and
 * OmniaPlan.CreateObject builds it when the root has that name.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class ControllerPlan : OmniaPlan {
        public int _iControllerId;
        public int _iProgressId;

        public ControllerPlan(int planId) : base(planId) {
            _iControllerId = 0;
            _iProgressId = 0;
        }

        /// <summary>
        /// Chains to the int base constructor with 0, so the name and timestamps start from those
        /// defaults. Any failure below is swallowed, and fields not yet read keep those defaults.
        /// </summary>
        public ControllerPlan(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            try {
                doc.LoadXml(strXml);

                Init((XmlElement)doc.SelectSingleNode("//ControllerPlan/OmniaPlan"));
                _iControllerId = Convert.ToInt32(doc.SelectSingleNode("//ControllerPlan/_iControllerId").InnerText);
                _iProgressId = Convert.ToInt32(doc.SelectSingleNode("//ControllerPlan/_iProgressId").InnerText);
            } catch {
                // Invalid XML or missing fields in XML
            }
        }
        public override string ToString() {
            return "<ControllerPlan>" + base.ToString() +
                        "<_iControllerId>" + this._iControllerId.ToString() +
                        "</_iControllerId><_iProgressId>" + this._iProgressId.ToString() +
                        "</_iProgressId></ControllerPlan>";
        }
    }
}

/*
 * OmniaPlan is the abstract base for plans, holding an id, name, creation and update times and a
 * cycle length. Subclasses serialise by placing the OmniaPlan element from ToString inside their
 * own root. They read it back through the protected Init, which takes that inner element.
 * CreateObject chooses the subclass from the name of the document's root element.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public abstract class OmniaPlan : IOmniaObject {
        protected int _iPlanId;
        public string _strName;
        public DateTime _dtCreationTime;
        public DateTime _dtLastUpdate;
        public int _iCycleLength;

        public string GetDescription() {
            return _strName;
        }

        public OmniaPlan(int planId) {
            _iPlanId = planId;
            _strName = "";
            // Both timestamps take the local time at construction; a plan read from XML overwrites
            // them later in Init.
            _dtCreationTime = System.DateTime.Now;
            _dtLastUpdate = System.DateTime.Now;
            _iCycleLength = 0;
        }

        /// <summary>
        /// Reads each field from the first OmniaPlan element anywhere in the document, because of
        /// the // path. That works on a bare OmniaPlan root or on one nested inside a subclass
        /// root. Failures are swallowed, leaving the id at 0 and fields not yet reached unset.
        /// </summary>
        public OmniaPlan(string strXml) {
            XmlDocument doc = new XmlDocument();
            _iPlanId = 0;
            try {
                doc.LoadXml(strXml);

                _iPlanId = Convert.ToInt32(doc.SelectSingleNode("//OmniaPlan/_iPlanId").InnerText);
                _strName = doc.SelectSingleNode("//OmniaPlan/_strName").InnerText;
                _dtCreationTime = Convert.ToDateTime(doc.SelectSingleNode("//OmniaPlan/_dtCreationTime").InnerText);
                _dtLastUpdate = Convert.ToDateTime(doc.SelectSingleNode("//OmniaPlan/_dtLastUpdate").InnerText);
                _iCycleLength = Convert.ToInt32(doc.SelectSingleNode("//OmniaPlan/_iCycleLength").InnerText);
            } catch {
                // Invalid XML or missing fields in XML
            }
        }

        public int PlanId {
            get {
                return _iPlanId;
            }
        }

        public override string ToString() {
            return "<OmniaPlan><_iPlanId>" + this._iPlanId +
                        "</_iPlanId><_strName>" + System.Security.SecurityElement.Escape(_strName) +
                        "</_strName><_dtCreationTime>" + _dtCreationTime +
                        "</_dtCreationTime><_dtLastUpdate>" + _dtLastUpdate +
                        "</_dtLastUpdate><_iCycleLength>" + _iCycleLength +
                        "</_iCycleLength></OmniaPlan>";
        }

        /// <summary>
        /// Returns null for malformed XML or an unknown root name. For example, a root named
        /// "RoadsideUnitPlan" yields a RoadsideUnitPlan built from the same string, which its
        /// constructor parses a second time.
        /// </summary>
        public static OmniaPlan CreateObject(string strXml) {
            XmlDocument doc = new XmlDocument();
            OmniaPlan omniaInstance = null;
            try {
                doc.LoadXml(strXml);
            } catch {
                // Invalid XML so return null as omniaInstance
                return omniaInstance;
            }
            switch (doc.DocumentElement.LocalName) {
                case "ControllerPlan": {
                        omniaInstance = new ControllerPlan(strXml);
                        break;
                    }
                case "RoadsideUnitPlan": {
                        omniaInstance = new RoadsideUnitPlan(strXml);
                        break;
                    }
            }
            return omniaInstance;
        }

        /// <summary>
        /// Expects the OmniaPlan element itself, since the child paths are relative. A null or
        /// incomplete element throws, and the subclass string constructors catch that.
        /// </summary>
        protected void Init(XmlElement xOmniaPlan) {
            _iPlanId = Convert.ToInt32(xOmniaPlan.SelectSingleNode("_iPlanId").InnerText);
            _strName = xOmniaPlan.SelectSingleNode("_strName").InnerText;
            _dtCreationTime = Convert.ToDateTime(xOmniaPlan.SelectSingleNode("_dtCreationTime").InnerText);
            _dtLastUpdate = Convert.ToDateTime(xOmniaPlan.SelectSingleNode("_dtLastUpdate").InnerText);
            _iCycleLength = Convert.ToInt32(xOmniaPlan.SelectSingleNode("_iCycleLength").InnerText);
        }
    }
}

/*
 * OmniaUICustomObject extends the UI object with a rotation angle and a symbol name. Both ToString
 * and Init nest the base OmniaUIObject element inside its own OmniaUICustomObject element.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public abstract class OmniaUICustomObject : OmniaUIObject {
        public int _iRotationAngle;
        public string _strSymbol;

        public OmniaUICustomObject(int objectId) : base(objectId) {
            _iRotationAngle = 0;
            _strSymbol = "";
        }
        /// <summary>
        /// Takes the OmniaUICustomObject element and passes its OmniaUIObject child to the base
        /// Init. A missing rotation angle keeps its earlier value, 0 from the constructor, but a
        /// missing symbol throws.
        /// </summary>
        protected override void Init(XmlElement xOmniaUICustomObject) {
            base.Init((XmlElement)xOmniaUICustomObject.SelectSingleNode("OmniaUIObject"));
            try {
                _iRotationAngle = Convert.ToInt32(xOmniaUICustomObject.SelectSingleNode("_iRotationAngle").InnerText);
            } catch {
                // Old XML which lacks this field
            }
            _strSymbol = xOmniaUICustomObject.SelectSingleNode("_strSymbol").InnerText;
        }
        public override string ToString() {
            return "<OmniaUICustomObject>" + base.ToString() +
                   "<_iRotationAngle>" + this._iRotationAngle.ToString() + "</_iRotationAngle>" +
                   "<_strSymbol>" + _strSymbol + "</_strSymbol>" +
                   "</OmniaUICustomObject>";
        }
    }
}

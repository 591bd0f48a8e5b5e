/*
 * Symbol is a custom UI object with a type and a link name. It is written as a Symbol root around
 * the OmniaUICustomObject element, plus an explicit _SymbolID.
 */
using System;
using System.Xml;
using System.Security;

namespace CommonLibrary {
    public class Symbol : OmniaUICustomObject {
        public string _SymbolType = "";
        public string _LinkName = "";

        public Symbol(int SymbolID) : base(SymbolID) { }

        public Symbol(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/Symbol/OmniaUICustomObject"));
            // Overwrites the object id that Init read from the nested element with the outer
            // _SymbolID, so the outer value wins if the two differ.
            this._objectId = Convert.ToInt32(doc.SelectSingleNode("/Symbol/_SymbolID").InnerText);
            this._SymbolType = doc.SelectSingleNode("/Symbol/_SymbolType").InnerText;
            this._LinkName = doc.SelectSingleNode("/Symbol/_LinkName").InnerText;
        }

        /// <summary>
        /// The label is only the id, for example "17".
        /// </summary>
        public override string GetDescription() {
            return this.objectId.ToString();
        }

        public override string ToString() {
            return "<Symbol>" + base.ToString() +
                   "<_SymbolID>" + _objectId.ToString() + "</_SymbolID>" +
                   "<_SymbolType>" + SecurityElement.Escape(this._SymbolType.ToString()) + "</_SymbolType>" +
                   "<_LinkName>" + SecurityElement.Escape(this._LinkName.ToString()) + "</_LinkName>" +
                   "</Symbol>";
        }
    }
}

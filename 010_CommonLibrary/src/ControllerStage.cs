/*
 * ControllerStage is a custom UI object that identifies a stage within a controller. It writes a
 * ControllerStage root around the OmniaUICustomObject element and reads the same shape back.
 */
using System;
using System.Xml;

namespace CommonLibrary {
    public class ControllerStage : OmniaUICustomObject {
        public int _iStageID;
        public int _iControllerID;

        /// <summary>
        /// Example: controller 4 and stage 2 give "4 2".
        /// </summary>
        public string ExtendedDescription {
            get {
                return _iControllerID.ToString()  + " " + _iStageID.ToString();
            }
        }
        /// <summary>
        /// The stage id serves as both the base object id and _iStageID; _iControllerID stays 0
        /// until it is set.
        /// </summary>
        public ControllerStage(int stageID) : base(stageID) {
            _iStageID = stageID;
        }
        /// <summary>
        /// Parse errors and missing elements are not caught and propagate to the caller.
        /// </summary>
        public ControllerStage(string strXml) : base(0) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            Init((XmlElement)doc.SelectSingleNode("/ControllerStage/OmniaUICustomObject"));
            _iStageID = Convert.ToInt32(doc.SelectSingleNode("/ControllerStage/_iStageID").InnerText);
            _iControllerID = Convert.ToInt32(doc.SelectSingleNode("/ControllerStage/_iControllerID").InnerText);
        }

        public override string ToString() {
            return "<ControllerStage>" + base.ToString() +
                "<_iStageID>" + _iStageID.ToString() + "</_iStageID>" +
                "<_iControllerID>" + _iControllerID.ToString() + "</_iControllerID>" +
                "</ControllerStage>";
        }
    }
}

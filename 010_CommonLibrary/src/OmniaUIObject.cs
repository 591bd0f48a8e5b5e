using System;
using System.Xml;
using System.Globalization;

namespace CommonLibrary {
    /// <summary>
    /// Base of map objects: id, description, position and size, with defaults of 100 by 100 when
    /// built from an id.
    /// </summary>
    [Serializable]
    public abstract class OmniaUIObject : IOmniaObject {
        public string _strDescription;
        public float _posX;
        public float _posY;
        public int _width;
        public int _height;
        protected int _objectId;

        public virtual string GetDescription() {
            return _strDescription;
        }
        public virtual int GetObjectId() {
            return _objectId;
        }

        public OmniaUIObject(int objectId) {
            _objectId = objectId;
            _posX = 0;
            _posY = 0;
            _width = 100;
            _height = 100;
        }

        public int objectId {
            get {
                return _objectId;
            }
        }
        /// <summary>
        /// The description is wrapped in CDATA so free text with markup characters survives; a
        /// description containing "]]&gt;" would still break it.
        /// </summary>
        public override string ToString() {
            return "<OmniaUIObject>" +
                        "<_objectId>" + _objectId.ToString() + "</_objectId>" +
                        "<_strDescription><![CDATA[" + _strDescription + "]]></_strDescription>" +
                        "<_posX>" + _posX.ToString(CultureInfo.InvariantCulture) + "</_posX>" +
                        "<_posY>" + _posY.ToString(CultureInfo.InvariantCulture) + "</_posY>" +
                        "<_width>" + _width.ToString(CultureInfo.InvariantCulture) + "</_width>" +
                        "<_height>" + _height.ToString(CultureInfo.InvariantCulture) + "</_height></OmniaUIObject>";
        }

        /// <summary>
        /// Derived classes must pass the OmniaUIObject element itself, not their own root element.
        /// </summary>
        protected virtual void Init(XmlElement xOmniaUIObject) {
            _objectId = Convert.ToInt32(xOmniaUIObject.SelectSingleNode("_objectId").InnerText);
            _strDescription = xOmniaUIObject.SelectSingleNode("_strDescription").InnerText;
            try {
                // Positions are first read with the invariant culture; the fallback below parses
                // using the current culture.
                _posX = float.Parse(xOmniaUIObject.SelectSingleNode("_posX").InnerText, CultureInfo.InvariantCulture);
            } catch {
                //Old database versions used to save posX with the wrong decimals separator based on the current culture
                //We now update the PosX at database level to force it to use the correct one, but some legacy code could exist
                //so we have to cope also with the incorrect decimal separator
                _posX = (float)Convert.ToDouble(xOmniaUIObject.SelectSingleNode("_posX").InnerText);
            }

            try {
                _posY = float.Parse(xOmniaUIObject.SelectSingleNode("_posY").InnerText, CultureInfo.InvariantCulture);
            } catch {
                //Old database versions used to save posY with the wrong decimals separator based on the current culture
                //We now update the PosY at database level to force it to use the correct one, but some legacy code could exist
                //so we have to cope also with the incorrect decimal separator
                _posY = (float)Convert.ToDouble(xOmniaUIObject.SelectSingleNode("_posY").InnerText);
            }
            // Width and height must be whole numbers, or this throws.
            _width = Convert.ToInt32(xOmniaUIObject.SelectSingleNode("_width").InnerText);
            _height = Convert.ToInt32(xOmniaUIObject.SelectSingleNode("_height").InnerText);
        }

        /// <summary>
        /// Unknown root names return null. Malformed XML throws here, unlike
        /// OmniaPlan.CreateObject. Area and SignalStatus are not listed, so they come back as null.
        /// </summary>
        public static OmniaUIObject CreateObject(string strXml) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            OmniaUIObject omniaInstance = null;
            switch (doc.DocumentElement.LocalName) {
                case "Controller": {
                        omniaInstance = new Controller(strXml);
                        break;
                    }
                case "Detector": {
                        omniaInstance = new Detector(strXml);
                        break;
                    }
                case "Lamp": {
                        omniaInstance = new Lamp(strXml);
                        break;
                    }
                case "RoadsideUnit": {
                        omniaInstance = new RoadsideUnit(strXml);
                        break;
                    }
                case "SignalGroup": {
                        omniaInstance = new SignalGroup(strXml);
                        break;
                    }
                case "Intersection": {
                        omniaInstance = new Intersection(strXml);
                        break;
                    }
                case "MeasurementStation": {
                        omniaInstance = new MeasurementStation(strXml);
                        break;
                    }
                case "Movement": {
                        omniaInstance = new Movement(strXml);
                        break;
                    }
                case "ControllerStage": {
                        omniaInstance = new ControllerStage(strXml);
                        break;
                    }
                case "Symbol": {
                        omniaInstance = new Symbol(strXml);
                        break;
                    }
            }
            return omniaInstance;
        }
    }
}

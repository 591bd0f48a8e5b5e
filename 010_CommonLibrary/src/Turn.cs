using System;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using CommonLibrary;

namespace CommonLibrary
{
    public class Turn : OmniaUICustomObject
    {
        public Turn( int turnID ) : base( turnID ) { }
        /// <summary>
        /// Rebuilds a turn from the XML made by ToString. Every element must be present, or
        /// SelectSingleNode returns null and reading InnerText throws.
        /// </summary>
        public Turn( string strXml ) : base( 0 )
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( strXml );
            // The base fields are restored from the nested OmniaUICustomObject element written by
            // base.ToString.
            Init( (XmlElement)doc.SelectSingleNode( "/Turn/OmniaUICustomObject" ) );
            // Convert.ToInt32 throws on text that is not a whole number within the Int32 range.
            _iMovementID = Convert.ToInt32( doc.SelectSingleNode( "/Turn/_iMovementID" ).InnerText );
            _iOriginRoadID = Convert.ToInt32( doc.SelectSingleNode( "/Turn/_iOriginRoadID" ).InnerText );
            _iProgressID = Convert.ToInt32( doc.SelectSingleNode( "/Turn/_iProgressID" ).InnerText );
            _strOriginRoadName = doc.SelectSingleNode( "/Turn/_strOriginRoadName" ).InnerText;
            _iDestinationRoadID = Convert.ToInt32( doc.SelectSingleNode( "/Turn/_iDestinationRoadID" ).InnerText );
            _strDestinationRoadName = doc.SelectSingleNode( "/Turn/_strDestinationRoadName" ).InnerText;
        }

        // Movement ID, the movement the turn belongs to.
        public Int32 _iMovementID = 0;

        // Origin Road ID, the road the turn starts from.
        public Int32 _iOriginRoadID = 0;

        // Progress ID, the progress the road is under.
        public Int32 _iProgressID = 0;

        // Origin Road Name, the name of the road the turn starts from.
        public string _strOriginRoadName = "";

        // Destination Road ID, the other road attached to the turn.
        public Int32 _iDestinationRoadID = 0;

        // Destination Road Name, the name of the other road attached to the turn.
        public string _strDestinationRoadName = "";

        /// <summary>
        /// Writes the turn as XML in the shape the string constructor reads back. The element names
        /// must stay in step with its XPath paths.
        /// </summary>
        public override string ToString()
        {
            StringBuilder xmlString = new StringBuilder( "" );
            xmlString.Append( "<Turn>" );
            xmlString.Append( base.ToString() );
            xmlString.Append( "<_iMovementID>"  + _iMovementID.ToString()  + "</_iMovementID>" );
            xmlString.Append( "<_iOriginRoadID>"  + _iOriginRoadID.ToString()  + "</_iOriginRoadID>" );
            xmlString.Append( "<_iProgressID>"  + _iProgressID.ToString()  + "</_iProgressID>" );
            // Road names are escaped so characters such as < or & cannot break the markup;
            // InnerText gives back the plain name.
            xmlString.Append( "<_strOriginRoadName>" + SecurityElement.Escape( _strOriginRoadName ) + "</_strOriginRoadName>" );
            xmlString.Append( "<_iDestinationRoadID>" + _iDestinationRoadID.ToString() + "</_iDestinationRoadID>" );
            xmlString.Append( "<_strDestinationRoadName>" + SecurityElement.Escape( _strDestinationRoadName ) + "</_strDestinationRoadName>" );
            xmlString.Append( "</Turn>" );
            return xmlString.ToString();
        }
    }
}

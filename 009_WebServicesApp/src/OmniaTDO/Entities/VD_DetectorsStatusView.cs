using System;
using System.Xml.Serialization;
using Tdo.Common.Entities.Views;
using Tdo.Common.Helper;

namespace OmniaTDO.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="VD_DetectorsStatus" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/VD_DetectorsStatusView")]
	public class VD_DetectorsStatusView : TdoViewBase
	{ 
		#region Construction:
		
        /// <summary>
        /// Initializes a new instance of the <see cref="VD_DetectorsStatusView" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public VD_DetectorsStatusView(ITdoHelper pTdoHelper)
		{
			this.TdoHelper = pTdoHelper;
			pSchemaName = "dbo";
			pEntityName = "VD_DetectorsStatus";
		}
    	#endregion
	}
}

using System;
using System.Xml.Serialization;
using Tdo.Common.Entities.Views;
using Tdo.Common.Helper;

namespace OmniaTDO.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="VD_OtherDevicesStatus" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/VD_OtherDevicesStatusView")]
	public class VD_OtherDevicesStatusView : TdoViewBase
	{ 
		#region Construction:
		
        /// <summary>
        /// Initializes a new instance of the <see cref="VD_OtherDevicesStatusView" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public VD_OtherDevicesStatusView(ITdoHelper pTdoHelper)
		{
			this.TdoHelper = pTdoHelper;
			pSchemaName = "dbo";
			pEntityName = "VD_OtherDevicesStatus";
		}
    	#endregion
	}
}

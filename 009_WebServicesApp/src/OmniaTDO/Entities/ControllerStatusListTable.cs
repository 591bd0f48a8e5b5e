using System;
using System.Xml.Serialization;
using Tdo.Common.Entities.Tables;
using Tdo.Common.Helper;

namespace OmniaTDO.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="ControllerStatusList" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/ControllerStatusListTable")]
	public class ControllerStatusListTable : TdoTableBase
	{ 
		#region Construction:
		
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerStatusListTable" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public ControllerStatusListTable(ITdoHelper pTdoHelper)
		{
			this.TdoHelper = pTdoHelper;
			pSchemaName = "dbo";
			pEntityName = "ControllerStatusList";
		}
    	#endregion
	}
}

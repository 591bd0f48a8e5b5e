using System;
using System.Xml.Serialization;
using Tdo.Common.Entities.Tables;
using Tdo.Common.Helper;

namespace OmniaTDO.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="Roles" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/RolesTable")]
	public class RolesTable : TdoTableBase
	{ 
		#region Construction:
		
        /// <summary>
        /// Initializes a new instance of the <see cref="RolesTable" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public RolesTable(ITdoHelper pTdoHelper)
		{
			this.TdoHelper = pTdoHelper;
			pSchemaName = "dbo";
			pEntityName = "Roles";
		}
    	#endregion
	}
}

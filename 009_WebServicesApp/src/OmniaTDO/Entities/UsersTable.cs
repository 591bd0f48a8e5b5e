using System;
using System.Xml.Serialization;
using Tdo.Common.Entities.Tables;
using Tdo.Common.Helper;

namespace OmniaTDO.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="Users" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/UsersTable")]
	public class UsersTable : TdoTableBase
	{ 
		#region Construction:
		
        /// <summary>
        /// Initializes a new instance of the <see cref="UsersTable" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public UsersTable(ITdoHelper pTdoHelper)
		{
			this.TdoHelper = pTdoHelper;
			pSchemaName = "dbo";
			pEntityName = "Users";
		}
    	#endregion
	}
}

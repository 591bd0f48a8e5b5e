using System;
using Tdo.Common.Entities.Tables;
using Tdo.Common.Entities.Views;
using Tdo.Common.Programmability;

namespace Tdo.Common.Helper
{
    /// <summary>
    /// Base of the generated model helpers: holds the connection string, and lists the wrappers
    /// of the model's database objects.
    /// </summary>
    [Serializable]
    public abstract class TdoHelperBase : ITdoHelper
    {
        private readonly string pConnectionString;

        protected TdoHelperBase(string connectionString)
        {
            pConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return pConnectionString; }
        }

        public abstract ITdoTable[] TdoTables { get; }

        public abstract ITdoView[] TdoViews { get; }

        public abstract ITdoTableFunction[] TdoTableFunctions { get; }

        public abstract ITdoStoredProcedure[] TdoStoredProcedures { get; }
    }
}

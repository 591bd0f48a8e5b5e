/*
 * Runs a stored procedure filtered by a simulation status and returns its rows as flat KPI records
 * together with their count. GetSimulationResults sets up a DbManager, adds the status parameter,
 * executes the query, maps each row by column name onto SimulationResultsDtoItem, and then wraps
 * the array in SimulationResultsDto.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Web.Services;
using CommonLibrary;
using System.Data.Sql;
using System.Data.SqlTypes;
using OmniaBaseLibrary;


    /// <summary>
    /// One row of the procedure's result set, with each property filled from the column of the same
    /// name.
    /// </summary>
    public class SimulationResultsDtoItem
    {
        public int ExternalSimulationId { get; set; }
        public int SimulationGroupId { get; set; }
        public string SimulationDescription { get; set; }
        public string KpiDescription { get; set; }
        public double KpiValue { get; set; }
        public int KpiId { get; set; }
    }

    public class SimulationResultsDto
    {
        /// <summary>
        /// Set to list.Length; an empty result gives 0 and an empty array, not null.
        /// </summary>
        public int Count { get; set; }
        public SimulationResultsDtoItem[] list { get; set; }
    }

    [System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://omnia.elvovia.it/")]
    public class WS_Simulations : System.Web.Services.WebService
    {
        [WebMethod(Description = "")]
        public SimulationResultsDto GetSimulationResults(int simulationStatus)
        {
            DbManager _dbAccess = new DbManager { CommandType = CommandType.StoredProcedure };
            _dbAccess.AddParameter("simulationStatus", simulationStatus);
            var rows = _dbAccess.ExecuteQuery("dbo.SelectSimulationResults").AsEnumerable();
            // Field<T> throws if ExternalSimulationId, KpiValue, SimulationGroupId or KpiId holds
            // DBNull, because those are non-nullable value types, while the string columns come
            // back as null. ToArray reads every row before the count is taken.
            var res =rows
                .Select(r => new SimulationResultsDtoItem
                {
                    ExternalSimulationId = r.Field<Int32>("ExternalSimulationId"),
                    KpiDescription = r.Field<string>("KpiDescription"),
                    KpiValue = r.Field<double>("KpiValue"),
                    SimulationDescription = r.Field<string>("SimulationDescription"),
                    SimulationGroupId = r.Field<Int32>("SimulationGroupId"),
                    KpiId = r.Field<Int32>("KpiId"),
                }
            ).ToArray();

            return new SimulationResultsDto { Count = res.Length, list = res };
        }
    }

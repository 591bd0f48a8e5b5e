namespace OmniaTDO.Programmability {
    using System;
    using Tdo.Common.Helper;
    using Tdo.Common.Programmability;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;


    /// <summary>
    /// This class wraps the stored procedure.
    /// </summary>
    ///
    /// <returns>Int32</returns>
    [Serializable()]
    public class GetSchedulerTasksSP : TdoStoredProcedureBase {

        public GetSchedulerTasksSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetSchedulerTasks";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@UserID", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1};
            #endregion
        }

        public GetSchedulerTasksSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        public virtual DataTable FillDataTable(SqlInt32 UserIDValue) {
            base.AssignParameterValues(new INullable[] {
                        UserIDValue});
            return base.FillDataTable();
        }
    }
}

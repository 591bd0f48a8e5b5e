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
    public class GetControllerStatusSP : TdoStoredProcedureBase {

        public GetControllerStatusSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetControllerStatus";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@startTime", SqlDbType.DateTime, 0);
            parameter1.Direction = ParameterDirection.Input;

            SqlParameter parameter2 = new SqlParameter("@nMinutes", SqlDbType.Int, 0);
            parameter2.Direction = ParameterDirection.Input;

            SqlParameter parameter3 = new SqlParameter("@controllerId", SqlDbType.Int, 0);
            parameter3.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1,
							parameter2,
							parameter3};
            #endregion
        }

        public GetControllerStatusSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        public virtual DataTable FillDataTable(SqlDateTime startTimeValue, SqlInt32 nMinutesValue, SqlInt32 controllerIdValue) {
            base.AssignParameterValues(new INullable[] {
                        startTimeValue,
                        nMinutesValue,
                        controllerIdValue});
            return base.FillDataTable();
        }
    }
}

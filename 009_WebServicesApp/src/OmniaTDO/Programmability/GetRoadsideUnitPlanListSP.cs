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
    public class GetRoadsideUnitPlanListSP : TdoStoredProcedureBase {

        public GetRoadsideUnitPlanListSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetRoadsideUnitPlanList";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@roadsideUnitId", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            SqlParameter parameter2 = new SqlParameter("@bReturnNotDescribed", SqlDbType.Bit, 0);
            parameter2.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1,
							parameter2};
            #endregion
        }

        public GetRoadsideUnitPlanListSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        public virtual DataTable FillDataTable(SqlInt32 roadsideUnitIdValue, SqlBoolean bReturnNotDescribedValue) {
            base.AssignParameterValues(new INullable[] {
                        roadsideUnitIdValue,
                        bReturnNotDescribedValue});
            return base.FillDataTable();
        }
    }
}

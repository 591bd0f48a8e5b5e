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
    public class GetObjectStatusListSP : TdoStoredProcedureBase {

        public GetObjectStatusListSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetObjectStatusList";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@objectType", SqlDbType.NVarChar, 0);
            parameter1.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1};
            #endregion
        }

        public GetObjectStatusListSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        public virtual DataTable FillDataTable(SqlString objectTypeValue) {
            base.AssignParameterValues(new INullable[] {
                        objectTypeValue});
            return base.FillDataTable();
        }
    }
}

namespace OmniaTDO.Programmability {
    using System;
    using Tdo.Common.Helper;
    using Tdo.Common.Programmability;
    using System.Data;
    using System.Data.SqlClient;


    /// <summary>
    /// This class wraps the stored procedure.
    /// </summary>
    ///
    /// <returns>Int32</returns>
    [Serializable()]
    public class GetCurrentActiveAlarmsSP : TdoStoredProcedureBase {

        public GetCurrentActiveAlarmsSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetCurrentActiveAlarms";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            this.pParameters = new SqlParameter[] {
							parameter0};
            #endregion
        }

        public GetCurrentActiveAlarmsSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }
    }
}

/*
 * Wraps a call to the dbo.GetGroupSessions stored procedure, which takes one integer controller id
 * and returns an integer status. The constructor builds the parameter array with the return value
 * at index 0 and the input at index 1. The typed properties read and write those slots by
 * position. Each execute or fill overload first passes its argument to the base
 * AssignParameterValues and then runs the base call of the same name, so the value is applied
 * before the command runs.
 */
namespace JalneTia.Programmability {
    using System;
    using Tdo;
    using Tdo.Common;
    using Tdo.Common.Helper;
    using Tdo.Common.Programmability;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;


    /// <summary>
    /// This class wraps the stored procedure.
    /// </summary>
    ///
    /// <returns>Int32</returns>
    [Serializable()]
    public class GetGroupSessionsSP : TdoStoredProcedureBase {

        public GetGroupSessionsSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetGroupSessions";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@ControllerId", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1};
            #endregion
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the schema, procedure name and parameter
        /// array already exist when the helper is stored.
        /// </summary>
        public GetGroupSessionsSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        [XmlIgnore()]
        public virtual SqlInt32 pRETURN_VALUE {

            get {
                // The Value is unboxed as int before the conversion, so this getter works only
                // once the slot holds a boxed Int32. While Value is null, the cast throws.
                return ((SqlInt32)((int)(this.pParameters[0].Value)));
            }

            set {
                this.pParameters[0].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 pControllerId {

            get {
                return ((SqlInt32)(this.pParameters[1]).Value);
            }

            set {
                this.pParameters[1].Value = value;
            }
        }

        public virtual void AssignParameterValues(SqlInt32 ControllerIdValue) {
            base.AssignParameterValues(new INullable[] {
                        ControllerIdValue});
        }

        public virtual int ExecuteNonQuery(SqlInt32 ControllerIdValue) {
            base.AssignParameterValues(new INullable[] {
                        ControllerIdValue});
            return base.ExecuteNonQuery();
        }

        public virtual object ExecuteScalar(SqlInt32 ControllerIdValue) {
            base.AssignParameterValues(new INullable[] {
                        ControllerIdValue});
            return base.ExecuteScalar();
        }

        public virtual DataSet FillDataSet(SqlInt32 ControllerIdValue) {
            base.AssignParameterValues(new INullable[] {
                        ControllerIdValue});
            return base.FillDataSet();
        }

        public virtual DataTable FillDataTable(SqlInt32 ControllerIdValue) {
            base.AssignParameterValues(new INullable[] {
                        ControllerIdValue});
            return base.FillDataTable();
        }
    }
}

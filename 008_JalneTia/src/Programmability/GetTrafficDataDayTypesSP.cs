/*
 * Wraps a call to dbo.GetTrafficDataDayTypes, a procedure with no inputs whose only parameter is
 * its integer return value at index 0. It offers a parameterless AssignParameterValues, but
 * defines none of its own execute or fill overloads.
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
    public class GetTrafficDataDayTypesSP : TdoStoredProcedureBase {

        public GetTrafficDataDayTypesSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetTrafficDataDayTypes";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            this.pParameters = new SqlParameter[] {
							parameter0};
            #endregion
        }

        public GetTrafficDataDayTypesSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        [XmlIgnore()]
        public virtual SqlInt32 pRETURN_VALUE {

            get {
                // Needs a boxed Int32 in the slot because Value is unboxed as int before the
                // conversion. A null Value throws.
                return ((SqlInt32)((int)(this.pParameters[0].Value)));
            }

            set {
                this.pParameters[0].Value = value;
            }
        }

        /// <summary>
        /// There are no inputs, so an empty INullable array is passed to the base
        /// AssignParameterValues.
        /// </summary>
        public virtual void AssignParameterValues() {
            base.AssignParameterValues(new INullable[] {});
        }
    }
}

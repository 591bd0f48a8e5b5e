using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
    // Strongly-typed Tdo Stored Procedure which returns result values, [GetControllerInformation]
    [Serializable]
    public class GetControllerInformationSP : TdoStoredProcedureBase
    {
        /// <summary>
        /// Fixes the schema, procedure name and parameter list once, so every call below reuses the
        /// same SqlParameter objects and only their values change.
        /// </summary>
        public GetControllerInformationSP()
            : base()
        {

            // Schema and procedure name must match the database object exactly; a rename on the
            // server needs a matching change here.
            base.pSchemaName = "dbo";
            base.procedurename = "GetControllerInformation";

            // Create in parameter, out parameter and return value
            SqlParameter parameter5 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            // The return value parameter is kept at index 0, and every property index below
            // depends on that position.
            parameter5.Direction = ParameterDirection.ReturnValue;
            // Inputs follow in the procedure's declared order, starting at index 1, because
            // AssignParameterValues passes values as a bare array with no names.
            SqlParameter parameter41 = new SqlParameter("@controllerId", SqlDbType.Int, 0);
            parameter41.Direction = ParameterDirection.Input;

            // add parameter into collections
            base.pParameters = new System.Data.SqlClient.SqlParameter[]{parameter5,parameter41};
        }

        /// <summary>
        /// Chains to the default constructor first so the parameter list exists before the helper
        /// is set.
        /// </summary>
        public GetControllerInformationSP(ITdoHelper pTdoHelper)
            : this()
        {
            this.pTdoHelper = pTdoHelper;
        }

        #region Parameter Properties

        [XmlIgnore]
        public virtual SqlInt32 pRETURN_VALUE
        {
            get
            {
                // Casts through Int32 because the return value is written back as a plain int;
                // before any execution the value is null, and this cast then throws.
                return (SqlInt32)((Int32)base.pParameters[0].Value);
            }
            set
            {
                base.pParameters[0].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 pcontrollerId
        {
            get
            {
                // Holds whatever was last assigned; reading before any assignment finds no
                // SqlInt32 there, so the cast throws.
                return (SqlInt32)base.pParameters[1].Value;
            }
            set
            {
                base.pParameters[1].Value = value;
            }
        }

        #endregion

        // Call this function to assign the input parameter values
        public virtual void AssignParameterValues(SqlInt32 controllerIdValue)
        {
            // One value per input parameter, in declared order; SqlInt32.Null is allowed here,
            // since INullable carries the null.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIdValue});
        }

        // Call this function, if only need to SqlCommand against database but not need fetching any response
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual int ExecuteNonQuery(SqlInt32 controllerIdValue)
        {
            // Every Execute and Fill overload assigns values before running, so an earlier
            // AssignParameterValues call or property set is overwritten.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIdValue});

            return base.ExecuteNonQuery();
        }

        // Call this function, if response table includes only one single element
        public virtual object ExecuteScalar(SqlInt32 controllerIdValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIdValue});

            return base.ExecuteScalar();
        }


        // Call this function, if you use the procedure to do something with a database table
        // Return all information in a DataSet container
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataSet FillDataSet(SqlInt32 controllerIdValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIdValue});

            return base.FillDataSet();
        }

        // Call this function, if you use the procedure to do something with a database table
        // Return one table
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataTable FillDataTable(SqlInt32 controllerIdValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIdValue});

            return base.FillDataTable();

        }
    }
}

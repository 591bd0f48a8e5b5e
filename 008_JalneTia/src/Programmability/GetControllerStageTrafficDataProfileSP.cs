using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
    // Strongly-typed Tdo Stored Procedure which returns result values, [GetControllerStageTrafficDataProfile]
    [Serializable]
    public class GetControllerStageTrafficDataProfileSP : TdoStoredProcedureBase
    {
        /// <summary>
        /// The profile procedure takes ids and a day type rather than a time range, so there are no
        /// DateTime parameters here.
        /// </summary>
        public GetControllerStageTrafficDataProfileSP()
            : base()
        {

            base.pSchemaName = "dbo";
            base.procedurename = "GetControllerStageTrafficDataProfile";

            // Create in parameter, out parameter and return value
            SqlParameter parameter5 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter5.Direction = ParameterDirection.ReturnValue;
            // Inputs sit at indexes 1 to 4 in the order controller, progress, day type, profile
            // type; the getters and the value arrays rely on this.
            SqlParameter parameter42 = new SqlParameter("@controllerID", SqlDbType.Int, 0);
            parameter42.Direction = ParameterDirection.Input;
            SqlParameter parameter45 = new SqlParameter("@progressID", SqlDbType.Int, 0);
            parameter45.Direction = ParameterDirection.Input;
            SqlParameter parameter46 = new SqlParameter("@dayTypeId", SqlDbType.Int, 0);
            parameter46.Direction = ParameterDirection.Input;
            SqlParameter parameter47 = new SqlParameter("@profileType", SqlDbType.Int, 0);
            parameter47.Direction = ParameterDirection.Input;

            // add parameter into collections
            base.pParameters = new System.Data.SqlClient.SqlParameter[]{parameter5,parameter42,parameter45,parameter46,parameter47};
        }

        /// <summary>
        /// Chains to the default constructor so the parameter array is built before the helper is
        /// assigned.
        /// </summary>
        public GetControllerStageTrafficDataProfileSP(ITdoHelper pTdoHelper)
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
                // Valid only after an execution has set the return code; before that the value is
                // null and the cast throws.
                return (SqlInt32)((Int32)base.pParameters[0].Value);
            }
            set
            {
                base.pParameters[0].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 pcontrollerID
        {
            get
            {
                return (SqlInt32)base.pParameters[1].Value;
            }
            set
            {
                base.pParameters[1].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 pprogressID
        {
            get
            {
                return (SqlInt32)base.pParameters[2].Value;
            }
            set
            {
                base.pParameters[2].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 pdayTypeId
        {
            get
            {
                return (SqlInt32)base.pParameters[3].Value;
            }
            set
            {
                base.pParameters[3].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 pprofileType
        {
            get
            {
                return (SqlInt32)base.pParameters[4].Value;
            }
            set
            {
                base.pParameters[4].Value = value;
            }
        }

        #endregion

        // Call this function to assign the input parameter values
        public virtual void AssignParameterValues(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            // All four values are ints, so passing them in the wrong order cannot be caught at
            // compile time; keep the order of the signature.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,dayTypeIdValue,profileTypeValue});
        }

        // Call this function, if only need to SqlCommand against database but not need fetching any response
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual int ExecuteNonQuery(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            // Every execution path reassigns all inputs first, so a call never carries values left
            // over from an earlier one.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,dayTypeIdValue,profileTypeValue});

            return base.ExecuteNonQuery();
        }

        // Call this function, if response table includes only one single element
        public virtual object ExecuteScalar(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,dayTypeIdValue,profileTypeValue});

            return base.ExecuteScalar();
        }


        // Call this function, if you use the procedure to do something with a database table
        // Return all information in a DataSet container
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataSet FillDataSet(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            // The values are assigned first so the DataSet reflects this call's arguments only.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,dayTypeIdValue,profileTypeValue});

            return base.FillDataSet();
        }

        // Call this function, if you use the procedure to do something with a database table
        // Return one table
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataTable FillDataTable(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,dayTypeIdValue,profileTypeValue});

            return base.FillDataTable();

        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
    // Strongly-typed Tdo Stored Procedure which returns result values, [GetDetectorInformation]
    [Serializable]
    public class GetDetectorInformationSP : TdoStoredProcedureBase
    {
        /// <summary>
        /// Single-input wrapper: return value at index 0, detector id at index 1.
        /// </summary>
        public GetDetectorInformationSP()
            : base()
        {

            // Schema and procedure name must match the server object exactly.
            base.pSchemaName = "dbo";
            base.procedurename = "GetDetectorInformation";

            // Create in parameter, out parameter and return value
            SqlParameter parameter5 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter5.Direction = ParameterDirection.ReturnValue;
            // The procedure parameter name must match the server's name exactly.
            SqlParameter parameter42 = new SqlParameter("@detectorId", SqlDbType.Int, 0);
            parameter42.Direction = ParameterDirection.Input;

            // add parameter into collections
            base.pParameters = new System.Data.SqlClient.SqlParameter[]{parameter5,parameter42};
        }

        /// <summary>
        /// Runs the default constructor first so the parameters exist before the helper is set.
        /// </summary>
        public GetDetectorInformationSP(ITdoHelper pTdoHelper)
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
                // Populated only after execution; reading it earlier fails on the null value.
                return (SqlInt32)((Int32)base.pParameters[0].Value);
            }
            set
            {
                base.pParameters[0].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 pdetectorId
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

        #endregion

        // Call this function to assign the input parameter values
        public virtual void AssignParameterValues(SqlInt32 detectorIdValue)
        {
            // The single value maps to index 1; the return value slot is not part of this array.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue});
        }

        // Call this function, if only need to SqlCommand against database but not need fetching any response
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual int ExecuteNonQuery(SqlInt32 detectorIdValue)
        {
            // Assigns the value before running, so each call uses its own argument.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue});

            return base.ExecuteNonQuery();
        }

        // Call this function, if response table includes only one single element
        public virtual object ExecuteScalar(SqlInt32 detectorIdValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue});

            return base.ExecuteScalar();
        }


        // Call this function, if you use the procedure to do something with a database table
        // Return all information in a DataSet container
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataSet FillDataSet(SqlInt32 detectorIdValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue});

            return base.FillDataSet();
        }

        // Call this function, if you use the procedure to do something with a database table
        // Return one table
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataTable FillDataTable(SqlInt32 detectorIdValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue});

            return base.FillDataTable();

        }
    }
}

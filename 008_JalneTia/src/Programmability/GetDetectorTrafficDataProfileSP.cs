using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
    // Strongly-typed Tdo Stored Procedure which returns result values, [GetDetectorTrafficDataProfile]
    [Serializable]
    public class GetDetectorTrafficDataProfileSP : TdoStoredProcedureBase
    {
        /// <summary>
        /// Detector profile: return value at index 0, then detector id, day type and profile type.
        /// </summary>
        public GetDetectorTrafficDataProfileSP()
            : base()
        {

            base.pSchemaName = "dbo";
            base.procedurename = "GetDetectorTrafficDataProfile";

            // Create in parameter, out parameter and return value
            SqlParameter parameter5 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter5.Direction = ParameterDirection.ReturnValue;
            // The three int inputs share one type, so only their positions tell them apart.
            SqlParameter parameter42 = new SqlParameter("@detectorId", SqlDbType.Int, 0);
            parameter42.Direction = ParameterDirection.Input;
            SqlParameter parameter43 = new SqlParameter("@dayTypeId", SqlDbType.Int, 0);
            parameter43.Direction = ParameterDirection.Input;
            SqlParameter parameter44 = new SqlParameter("@profileType", SqlDbType.Int, 0);
            parameter44.Direction = ParameterDirection.Input;

            // add parameter into collections
            base.pParameters = new System.Data.SqlClient.SqlParameter[]{parameter5,parameter42,parameter43,parameter44};
        }

        /// <summary>
        /// Runs the default constructor first so the parameter list exists before the helper is
        /// stored.
        /// </summary>
        public GetDetectorTrafficDataProfileSP(ITdoHelper pTdoHelper)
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
                // Set by the server on execution; null and unreadable before that.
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


        [XmlIgnore]
        public virtual SqlInt32 pdayTypeId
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
        public virtual SqlInt32 pprofileType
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

        #endregion

        // Call this function to assign the input parameter values
        public virtual void AssignParameterValues(SqlInt32 detectorIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            // Pass the values in the order detector, day type, profile type, which matches indexes
            // 1 to 3.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue,dayTypeIdValue,profileTypeValue});
        }

        // Call this function, if only need to SqlCommand against database but not need fetching any response
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual int ExecuteNonQuery(SqlInt32 detectorIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            // Assigns the inputs, then executes, so each call uses only the arguments passed to
            // it.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue,dayTypeIdValue,profileTypeValue});

            return base.ExecuteNonQuery();
        }

        // Call this function, if response table includes only one single element
        public virtual object ExecuteScalar(SqlInt32 detectorIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue,dayTypeIdValue,profileTypeValue});

            return base.ExecuteScalar();
        }


        // Call this function, if you use the procedure to do something with a database table
        // Return all information in a DataSet container
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataSet FillDataSet(SqlInt32 detectorIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            // Values are assigned before the fill, so the returned DataSet matches these
            // arguments.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue,dayTypeIdValue,profileTypeValue});

            return base.FillDataSet();
        }

        // Call this function, if you use the procedure to do something with a database table
        // Return one table
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataTable FillDataTable(SqlInt32 detectorIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {detectorIdValue,dayTypeIdValue,profileTypeValue});

            return base.FillDataTable();

        }
    }
}

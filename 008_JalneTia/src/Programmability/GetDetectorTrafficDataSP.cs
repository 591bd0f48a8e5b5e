using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
    // Strongly-typed Tdo Stored Procedure which returns result values, [GetDetectorTrafficData]
    [Serializable]
    public class GetDetectorTrafficDataSP : TdoStoredProcedureBase
    {
        /// <summary>
        /// The input here is a provider id rather than a detector id; the order is provider, data
        /// type, start, stop at indexes 1 to 4.
        /// </summary>
        public GetDetectorTrafficDataSP()
            : base()
        {

            base.pSchemaName = "dbo";
            base.procedurename = "GetDetectorTrafficData";

            // Create in parameter, out parameter and return value
            SqlParameter parameter5 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter5.Direction = ParameterDirection.ReturnValue;
            // The server parameter is named @trafficDataProviderId, and the property and argument
            // names follow it.
            SqlParameter parameter42 = new SqlParameter("@trafficDataProviderId", SqlDbType.Int, 0);
            parameter42.Direction = ParameterDirection.Input;
            SqlParameter parameter43 = new SqlParameter("@trafficDataType", SqlDbType.Int, 0);
            parameter43.Direction = ParameterDirection.Input;
            // DateTime parameters: values outside the SqlDateTime range cannot be passed, and
            // SqlDateTime.Null is passed on as a database null.
            SqlParameter parameter44 = new SqlParameter("@startTime", SqlDbType.DateTime, 0);
            parameter44.Direction = ParameterDirection.Input;
            SqlParameter parameter45 = new SqlParameter("@stopTime", SqlDbType.DateTime, 0);
            parameter45.Direction = ParameterDirection.Input;

            // add parameter into collections
            base.pParameters = new System.Data.SqlClient.SqlParameter[]{parameter5,parameter42,parameter43,parameter44,parameter45};
        }

        /// <summary>
        /// Chains to the default constructor so the parameters exist before the helper is assigned.
        /// </summary>
        public GetDetectorTrafficDataSP(ITdoHelper pTdoHelper)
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
                // Holds the procedure's return code only after an execution.
                return (SqlInt32)((Int32)base.pParameters[0].Value);
            }
            set
            {
                base.pParameters[0].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlInt32 ptrafficDataProviderId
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
        public virtual SqlInt32 ptrafficDataType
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
        public virtual SqlDateTime pstartTime
        {
            get
            {
                // Index 3 is start and index 4 is stop; keep these in step with the constructor's
                // array.
                return (SqlDateTime)base.pParameters[3].Value;
            }
            set
            {
                base.pParameters[3].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlDateTime pstopTime
        {
            get
            {
                return (SqlDateTime)base.pParameters[4].Value;
            }
            set
            {
                base.pParameters[4].Value = value;
            }
        }

        #endregion

        // Call this function to assign the input parameter values
        public virtual void AssignParameterValues(SqlInt32 trafficDataProviderIdValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            // The argument order must match indexes 1 to 4; the two SqlDateTime values are easy to
            // swap unnoticed.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {trafficDataProviderIdValue,trafficDataTypeValue,startTimeValue,stopTimeValue});
        }

        // Call this function, if only need to SqlCommand against database but not need fetching any response
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual int ExecuteNonQuery(SqlInt32 trafficDataProviderIdValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            // Reassigns every input before running the command.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {trafficDataProviderIdValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.ExecuteNonQuery();
        }

        // Call this function, if response table includes only one single element
        public virtual object ExecuteScalar(SqlInt32 trafficDataProviderIdValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {trafficDataProviderIdValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.ExecuteScalar();
        }


        // Call this function, if you use the procedure to do something with a database table
        // Return all information in a DataSet container
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataSet FillDataSet(SqlInt32 trafficDataProviderIdValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            // Assignment comes before the fill, so earlier property sets are replaced.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {trafficDataProviderIdValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.FillDataSet();
        }

        // Call this function, if you use the procedure to do something with a database table
        // Return one table
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataTable FillDataTable(SqlInt32 trafficDataProviderIdValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {trafficDataProviderIdValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.FillDataTable();

        }
    }
}

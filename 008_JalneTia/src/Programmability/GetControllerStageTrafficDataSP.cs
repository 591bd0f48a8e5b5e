using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
    // Strongly-typed Tdo Stored Procedure which returns result values, [GetControllerStageTrafficData]
    [Serializable]
    public class GetControllerStageTrafficDataSP : TdoStoredProcedureBase
    {
        /// <summary>
        /// Same layout as the other wrappers: return value at index 0, then five inputs in the
        /// procedure's order.
        /// </summary>
        public GetControllerStageTrafficDataSP()
            : base()
        {

            base.pSchemaName = "dbo";
            base.procedurename = "GetControllerStageTrafficData";

            // Create in parameter, out parameter and return value
            SqlParameter parameter5 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter5.Direction = ParameterDirection.ReturnValue;
            // The index order below, controller, progress, data type, start, stop, must stay in
            // step with the property getters and the value arrays.
            SqlParameter parameter44 = new SqlParameter("@controllerID", SqlDbType.Int, 0);
            parameter44.Direction = ParameterDirection.Input;
            SqlParameter parameter45 = new SqlParameter("@progressID", SqlDbType.Int, 0);
            parameter45.Direction = ParameterDirection.Input;
            SqlParameter parameter46 = new SqlParameter("@trafficDataType", SqlDbType.Int, 0);
            parameter46.Direction = ParameterDirection.Input;
            // Start and stop are sent as DateTime, so values must fit SqlDateTime's range, which
            // starts at 1753; an earlier date cannot be built as a SqlDateTime at all.
            SqlParameter parameter47 = new SqlParameter("@startTime", SqlDbType.DateTime, 0);
            parameter47.Direction = ParameterDirection.Input;
            SqlParameter parameter48 = new SqlParameter("@stopTime", SqlDbType.DateTime, 0);
            parameter48.Direction = ParameterDirection.Input;

            // add parameter into collections
            base.pParameters = new System.Data.SqlClient.SqlParameter[]{parameter5,parameter44,parameter45,parameter46,parameter47,parameter48};
        }

        /// <summary>
        /// Runs the default constructor first so the parameters exist before the helper is stored.
        /// </summary>
        public GetControllerStageTrafficDataSP(ITdoHelper pTdoHelper)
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
                // Reads the procedure's int return code; this works only after an execution has
                // filled it.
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
        public virtual SqlInt32 ptrafficDataType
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
        public virtual SqlDateTime pstartTime
        {
            get
            {
                // The start and stop times are passed through unchanged; whether the range
                // includes its ends, and what happens when start comes after stop, is left to the
                // procedure.
                return (SqlDateTime)base.pParameters[4].Value;
            }
            set
            {
                base.pParameters[4].Value = value;
            }
        }


        [XmlIgnore]
        public virtual SqlDateTime pstopTime
        {
            get
            {
                return (SqlDateTime)base.pParameters[5].Value;
            }
            set
            {
                base.pParameters[5].Value = value;
            }
        }

        #endregion

        // Call this function to assign the input parameter values
        public virtual void AssignParameterValues(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            // The array order must match parameters 1 to 5; if two values of the same type are
            // swapped, such as start and stop, it still compiles but queries the wrong range.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,trafficDataTypeValue,startTimeValue,stopTimeValue});
        }

        // Call this function, if only need to SqlCommand against database but not need fetching any response
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual int ExecuteNonQuery(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            // Assigns the values, then runs the command, so each call sends exactly these
            // arguments.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.ExecuteNonQuery();
        }

        // Call this function, if response table includes only one single element
        public virtual object ExecuteScalar(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.ExecuteScalar();
        }


        // Call this function, if you use the procedure to do something with a database table
        // Return all information in a DataSet container
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataSet FillDataSet(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            // Assignment happens before filling, so property values set earlier are ignored by
            // this call.
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.FillDataSet();
        }

        // Call this function, if you use the procedure to do something with a database table
        // Return one table
        // Exception: Throw an exception if any error, such as timeout or wrong input parameter
        public virtual DataTable FillDataTable(SqlInt32 controllerIDValue, SqlInt32 progressIDValue, SqlInt32 trafficDataTypeValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
        {
            base.AssignParameterValues(new System.Data.SqlTypes.INullable[] {controllerIDValue,progressIDValue,trafficDataTypeValue,startTimeValue,stopTimeValue});

            return base.FillDataTable();

        }
    }
}

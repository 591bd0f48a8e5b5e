/*
 * Wraps a call to dbo.GetMovementTrafficData, which selects by provider id, data type and a start
 * and stop time, and reports an integer return value. The constructor builds five parameters: the
 * return value at index 0, two Int inputs at indexes 1 and 2, and two DateTime inputs at indexes 3
 * and 4. The typed properties read and write those slots by position. Every overload that takes
 * the four values passes them as one INullable array to the base AssignParameterValues before
 * calling the base method of the same name. As a result, one instance can be reused with new
 * values on each call.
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
    public class GetMovementTrafficDataSP : TdoStoredProcedureBase {

        public GetMovementTrafficDataSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetMovementTrafficData";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@trafficDataProviderId", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            SqlParameter parameter2 = new SqlParameter("@trafficDataType", SqlDbType.Int, 0);
            parameter2.Direction = ParameterDirection.Input;

            // The time bounds travel as SQL datetime. SqlDateTime covers a narrower range than
            // DateTime, and building one from a DateTime outside that range throws
            // SqlTypeException before any call is made.
            SqlParameter parameter3 = new SqlParameter("@startTime", SqlDbType.DateTime, 0);
            parameter3.Direction = ParameterDirection.Input;

            SqlParameter parameter4 = new SqlParameter("@stopTime", SqlDbType.DateTime, 0);
            parameter4.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1,
							parameter2,
							parameter3,
							parameter4};
            #endregion
        }

        /// <summary>
        /// Delegates to the parameterless constructor first, so the helper is attached to a fully
        /// configured parameter set.
        /// </summary>
        public GetMovementTrafficDataSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        [XmlIgnore()]
        public virtual SqlInt32 pRETURN_VALUE {

            get {
                // Unboxes Value as int before converting it, so this getter needs a boxed Int32 in
                // the slot. A null Value throws.
                return ((SqlInt32)((int)(this.pParameters[0].Value)));
            }

            set {
                this.pParameters[0].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 ptrafficDataProviderId {

            get {
                return ((SqlInt32)(this.pParameters[1]).Value);
            }

            set {
                this.pParameters[1].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 ptrafficDataType {

            get {
                return ((SqlInt32)(this.pParameters[2]).Value);
            }

            set {
                this.pParameters[2].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlDateTime pstartTime {

            get {
                // Casts Value to SqlDateTime, which matches what the setter stores. A null Value
                // makes this cast throw.
                return ((SqlDateTime)(this.pParameters[3]).Value);
            }

            set {
                this.pParameters[3].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlDateTime pstopTime {

            get {
                return ((SqlDateTime)(this.pParameters[4]).Value);
            }

            set {
                this.pParameters[4].Value = value;
            }
        }

        /// <summary>
        /// The arguments come in two same-typed pairs, so swapping provider with data type, or
        /// start with stop, compiles but reaches the wrong parameters. The array must keep the
        /// order of parameters 1 to 4.
        /// </summary>
        public virtual void AssignParameterValues(
                    SqlInt32 trafficDataProviderIdValue, 
                    SqlInt32 trafficDataTypeValue, 
                    SqlDateTime startTimeValue, 
                    SqlDateTime stopTimeValue) {
            base.AssignParameterValues(new INullable[] {
                        trafficDataProviderIdValue, 
                        trafficDataTypeValue, 
                        startTimeValue, 
                        stopTimeValue});
        }

        /// <summary>
        /// Applies the four values and then runs the procedure without reading rows. The int
        /// returned is whatever the base ExecuteNonQuery reports.
        /// </summary>
        public virtual int ExecuteNonQuery(
                    SqlInt32 trafficDataProviderIdValue, 
                    SqlInt32 trafficDataTypeValue, 
                    SqlDateTime startTimeValue, 
                    SqlDateTime stopTimeValue) {
            base.AssignParameterValues(new INullable[] {
                        trafficDataProviderIdValue, 
                        trafficDataTypeValue, 
                        startTimeValue, 
                        stopTimeValue});
            return base.ExecuteNonQuery();
        }

        public virtual object ExecuteScalar(
                    SqlInt32 trafficDataProviderIdValue, 
                    SqlInt32 trafficDataTypeValue, 
                    SqlDateTime startTimeValue, 
                    SqlDateTime stopTimeValue) {
            base.AssignParameterValues(new INullable[] {
                        trafficDataProviderIdValue, 
                        trafficDataTypeValue, 
                        startTimeValue, 
                        stopTimeValue});
            return base.ExecuteScalar();
        }

        /// <summary>
        /// Same argument handling as above. The result set comes back through the base FillDataSet.
        /// </summary>
        public virtual DataSet FillDataSet(
                    SqlInt32 trafficDataProviderIdValue, 
                    SqlInt32 trafficDataTypeValue, 
                    SqlDateTime startTimeValue, 
                    SqlDateTime stopTimeValue) {
            base.AssignParameterValues(new INullable[] {
                        trafficDataProviderIdValue, 
                        trafficDataTypeValue, 
                        startTimeValue, 
                        stopTimeValue});
            return base.FillDataSet();
        }

        public virtual DataTable FillDataTable(
                    SqlInt32 trafficDataProviderIdValue, 
                    SqlInt32 trafficDataTypeValue, 
                    SqlDateTime startTimeValue, 
                    SqlDateTime stopTimeValue) {
            base.AssignParameterValues(new INullable[] {
                        trafficDataProviderIdValue, 
                        trafficDataTypeValue, 
                        startTimeValue, 
                        stopTimeValue});
            return base.FillDataTable();
        }
    }
}

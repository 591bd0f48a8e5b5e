/*
 * Wraps a call to dbo.GetStationTrafficData, which filters by traffic data provider id, data type
 * and a start and stop time, and returns an integer status. The constructor creates the return
 * value slot first, then two Int inputs and two DateTime inputs. The properties access all five
 * slots by fixed index. Each overload with four arguments wraps them in an INullable array for the
 * base AssignParameterValues and then runs the base execute or fill call, so assignment and
 * execution happen together in one method. Reusing an instance means the next call supplies a
 * fresh set of values.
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
    public class GetStationTrafficDataSP : TdoStoredProcedureBase {

        public GetStationTrafficDataSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetStationTrafficData";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@trafficDataProviderId", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            SqlParameter parameter2 = new SqlParameter("@trafficDataType", SqlDbType.Int, 0);
            parameter2.Direction = ParameterDirection.Input;

            // Both bounds are typed SqlDbType.DateTime. A SqlDateTime built from a DateTime
            // outside SQL datetime's range throws SqlTypeException, so out-of-range times fail
            // before the command runs.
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
        /// The parameterless constructor runs first, so the helper joins an instance whose
        /// parameters are already defined.
        /// </summary>
        public GetStationTrafficDataSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        [XmlIgnore()]
        public virtual SqlInt32 pRETURN_VALUE {

            get {
                // Converts only after unboxing Value as int, so the slot must hold a boxed Int32.
                // A null Value throws on this cast.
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
                // Relies on Value holding the SqlDateTime the setter stores. A null Value makes
                // the cast throw.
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
        /// Provider and data type are both SqlInt32, and start and stop are both SqlDateTime, so
        /// swapping either pair compiles but reaches the wrong parameter. The array order matches
        /// parameters 1 to 4.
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
        /// Assigns all four values and then runs the procedure without reading rows, returning the
        /// base ExecuteNonQuery result.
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

        /// <summary>
        /// Same four-value assignment as above. Rows come back as a single table through the base
        /// FillDataTable.
        /// </summary>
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

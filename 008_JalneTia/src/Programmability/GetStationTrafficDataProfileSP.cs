/*
 * Wraps a call to dbo.GetStationTrafficDataProfile, which takes a station id, a day type id and a
 * profile type, all integers, and returns an integer status. The constructor sets the order: the
 * return value at index 0, followed by @stationId, @dayTypeId and @profileType. The typed
 * properties depend on that order because they index the array directly. Each overload bundles its
 * three arguments in the same order for the base AssignParameterValues and then calls the
 * corresponding base execute or fill method, so values are always assigned before the command
 * runs.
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
    public class GetStationTrafficDataProfileSP : TdoStoredProcedureBase {

        /// <summary>
        /// Slots used below by position: 0 for the return value, then 1 to 3 for station, day type
        /// and profile type. Changing this order requires matching changes in every property and
        /// argument array.
        /// </summary>
        public GetStationTrafficDataProfileSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetStationTrafficDataProfile";

            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@stationId", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            SqlParameter parameter2 = new SqlParameter("@dayTypeId", SqlDbType.Int, 0);
            parameter2.Direction = ParameterDirection.Input;

            SqlParameter parameter3 = new SqlParameter("@profileType", SqlDbType.Int, 0);
            parameter3.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1,
							parameter2,
							parameter3};
            #endregion
        }

        /// <summary>
        /// this() builds the schema, name and parameters first, and then this body stores the
        /// helper.
        /// </summary>
        public GetStationTrafficDataProfileSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        [XmlIgnore()]
        public virtual SqlInt32 pRETURN_VALUE {

            get {
                // The int unboxing comes first, so the slot has to contain a boxed Int32 for the
                // conversion to succeed. A null Value throws.
                return ((SqlInt32)((int)(this.pParameters[0].Value)));
            }

            set {
                this.pParameters[0].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 pstationId {

            get {
                // Expects the SqlInt32 the setter writes. If Value is still null, the unboxing
                // cast throws.
                return ((SqlInt32)(this.pParameters[1]).Value);
            }

            set {
                this.pParameters[1].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 pdayTypeId {

            get {
                return ((SqlInt32)(this.pParameters[2]).Value);
            }

            set {
                this.pParameters[2].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 pprofileType {

            get {
                return ((SqlInt32)(this.pParameters[3]).Value);
            }

            set {
                this.pParameters[3].Value = value;
            }
        }

        /// <summary>
        /// The three arguments share one type, so swapping them compiles without complaint but
        /// sends each value to the wrong parameter. The array mirrors parameters 1 to 3.
        /// </summary>
        public virtual void AssignParameterValues(SqlInt32 stationIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue, 
                        dayTypeIdValue, 
                        profileTypeValue});
        }

        public virtual int ExecuteNonQuery(SqlInt32 stationIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue, 
                        dayTypeIdValue, 
                        profileTypeValue});
            return base.ExecuteNonQuery();
        }

        public virtual object ExecuteScalar(SqlInt32 stationIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue, 
                        dayTypeIdValue, 
                        profileTypeValue});
            return base.ExecuteScalar();
        }

        public virtual DataSet FillDataSet(SqlInt32 stationIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue, 
                        dayTypeIdValue, 
                        profileTypeValue});
            return base.FillDataSet();
        }

        public virtual DataTable FillDataTable(SqlInt32 stationIdValue, SqlInt32 dayTypeIdValue, SqlInt32 profileTypeValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue, 
                        dayTypeIdValue, 
                        profileTypeValue});
            return base.FillDataTable();
        }
    }
}

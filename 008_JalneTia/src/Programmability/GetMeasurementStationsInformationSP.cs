/*
 * Wraps a call to dbo.GetMeasurementStationsInformation, which takes a single integer station id
 * and reports an integer return value. The constructor fixes the parameter order, with the return
 * value at index 0 and @stationId at index 1. The properties address those slots by index rather
 * than by name. Each overload taking stationIdValue assigns it through the base
 * AssignParameterValues and only then delegates to the base ExecuteNonQuery, ExecuteScalar,
 * FillDataSet or FillDataTable.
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
    public class GetMeasurementStationsInformationSP : TdoStoredProcedureBase {

        public GetMeasurementStationsInformationSP() {
            #region Init Connection Parameters
            this.pSchemaName = "dbo";
            #endregion

            #region Init Command Text
            this.procedurename = "GetMeasurementStationsInformation";

            // Size 0 is passed because SqlDbType.Int is a fixed-length type, so the size argument
            // plays no part for either parameter here.
            SqlParameter parameter0 = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
            parameter0.Direction = ParameterDirection.ReturnValue;

            SqlParameter parameter1 = new SqlParameter("@stationId", SqlDbType.Int, 0);
            parameter1.Direction = ParameterDirection.Input;

            this.pParameters = new SqlParameter[] {
							parameter0,
							parameter1};
            #endregion
        }

        public GetMeasurementStationsInformationSP(ITdoHelper pTdoHelper): 
                this() {
            #region Init Connection Parameters
            // The parameterless constructor has already run through this(), so the parameter array
            // is in place before the helper is attached.
            this.pTdoHelper = pTdoHelper;

            #endregion
        }

        [XmlIgnore()]
        public virtual SqlInt32 pRETURN_VALUE {

            get {
                // The getter converts only after unboxing Value to int, so it expects a boxed
                // Int32 in the slot. A null Value makes the cast throw.
                return ((SqlInt32)((int)(this.pParameters[0].Value)));
            }

            set {
                this.pParameters[0].Value = value;
            }
        }
        
        [XmlIgnore()]
        public virtual SqlInt32 pstationId {

            get {
                return ((SqlInt32)(this.pParameters[1]).Value);
            }

            set {
                this.pParameters[1].Value = value;
            }
        }

        public virtual void AssignParameterValues(SqlInt32 stationIdValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue});
        }

        public virtual int ExecuteNonQuery(SqlInt32 stationIdValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue});
            return base.ExecuteNonQuery();
        }

        public virtual object ExecuteScalar(SqlInt32 stationIdValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue});
            return base.ExecuteScalar();
        }

        public virtual DataSet FillDataSet(SqlInt32 stationIdValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue});
            return base.FillDataSet();
        }

        public virtual DataTable FillDataTable(SqlInt32 stationIdValue) {
            base.AssignParameterValues(new INullable[] {
                        stationIdValue});
            return base.FillDataTable();
        }
    }
}

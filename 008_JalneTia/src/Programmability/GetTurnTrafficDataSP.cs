using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Tdo.Common.Helper;
using Tdo.Common.Programmability;

namespace JalneTia.Programmability
{
	
	
	// Stored Procedure: GetTurnTrafficData
	[Serializable()]
	public class GetTurnTrafficDataSP : TdoStoredProcedureBase
	{ 
		#region Construction:
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GetTurnTrafficDataSP" /> class.
		/// </summary>
		public GetTurnTrafficDataSP() 
		{
			// The schema and procedure names together select dbo.GetTurnTrafficData, so a rename
			// on the database side must be mirrored here.
			pSchemaName = "dbo";
			procedurename = "GetTurnTrafficData";

			// The parameter order in the array fixes the indexes used by the properties below: 0
			// return value, 1 turnID, 2 startTime, 3 stopTime.
			SqlParameter _RETURN_VALUE = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 0);
			_RETURN_VALUE.Direction = ParameterDirection.ReturnValue;

			SqlParameter _turnID = new SqlParameter("@turnID", SqlDbType.Int, 0);
			_turnID.Direction = ParameterDirection.Input;

			// SmallDateTime keeps only minute precision, so seconds in the start and stop times
			// are not passed through as given.
			SqlParameter _startTime = new SqlParameter("@startTime", SqlDbType.SmallDateTime, 0);
			_startTime.Direction = ParameterDirection.Input;

			SqlParameter _stopTime = new SqlParameter("@stopTime", SqlDbType.SmallDateTime, 0);
			_stopTime.Direction = ParameterDirection.Input;

			// The return value parameter sits first and is not among the values passed to
			// AssignParameterValues, which supplies only the three input parameters in this order.
			pParameters = new SqlParameter[] { _RETURN_VALUE, _turnID, _startTime, _stopTime };
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="GetTurnTrafficDataSP" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public GetTurnTrafficDataSP(ITdoHelper pTdoHelper) : this()
		{
			this.pTdoHelper = pTdoHelper;
		}
    	#endregion
		
		#region Public Properties:
		
		/// <summary>
		/// Gets or sets the value of @RETURN_VALUE parameter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public virtual SqlInt32 pRETURN_VALUE
		{
			get
			{
				// The getter casts through int, so it throws if the return value has not been set
				// yet, for example before the procedure runs, because the stored value is then
				// null or DBNull.
				return (SqlInt32)(int)pParameters[0].Value;
			}
			set 
			{
				pParameters[0].Value = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of @turnID parameter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public virtual SqlInt32 pturnID
		{
			get
			{
				// The cast expects the stored value to be a SqlInt32; the setter below stores one,
				// but any other value type placed at index 1 fails here.
				return (SqlInt32)pParameters[1].Value;
			}
			set 
			{
				pParameters[1].Value = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of @startTime parameter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public virtual SqlDateTime pstartTime
		{
			get
			{
				return (SqlDateTime)pParameters[2].Value;
			}
			set 
			{
				pParameters[2].Value = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of @stopTime parameter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public virtual SqlDateTime pstopTime
		{
			get
			{
				return (SqlDateTime)pParameters[3].Value;
			}
			set 
			{
				pParameters[3].Value = value;
			}
		}
		#endregion

		#region Public Methods:

		// AssignParameterValues:
		//    Assigns value to each of the parameters.
		// 
		public virtual void AssignParameterValues(SqlInt32 turnIDValue, SqlDateTime startTimeValue, SqlDateTime stopTimeValue)
		{
			// The array order must match the input parameters after the return value: turnID, then
			// startTime, then stopTime.
			base.AssignParameterValues(new INullable[] {
				turnIDValue,
				startTimeValue,
				stopTimeValue
				});
		}
		
		// ExecuteNonQuery:
		//    Assigns value to each of the parameters and executes a command that does not 
		//    return any value.
		//
		public virtual int ExecuteNonQuery(
			SqlInt32 turnIDValue,
			SqlDateTime startTimeValue,
			SqlDateTime stopTimeValue)
		{
			// Every Execute and Fill overload assigns all three inputs before running, so values
			// left from an earlier call are always overwritten.
			base.AssignParameterValues(new INullable[] {
				turnIDValue,
				startTimeValue,
				stopTimeValue
				});

			return ExecuteNonQuery();
		}
		
		// ExecuteScalar:
		//    Assigns value to each of the parameters and executes a command that 
		//    returns a scalar value.
		//
		public virtual object ExecuteScalar(
			SqlInt32 turnIDValue,
			SqlDateTime startTimeValue,
			SqlDateTime stopTimeValue)
		{
			base.AssignParameterValues(new INullable[] {
				turnIDValue,
				startTimeValue,
				stopTimeValue
				});

			return ExecuteScalar();
		}

		// FillDataSet:
		//    Assigns value to each of the parameters and executes a command that
		//    fills specified DataSet with values from a data source.
		//
		public virtual DataSet FillDataSet(
			SqlInt32 turnIDValue,
			SqlDateTime startTimeValue,
			SqlDateTime stopTimeValue)
		{
			base.AssignParameterValues(new INullable[] {
				turnIDValue,
				startTimeValue,
				stopTimeValue
				});

			return FillDataSet();
		}
		
		// FillDataTable:
		//	  Assigns value to each of the parameters and executes a command that
		//    fills specified DataTable with values from a data source.
		//
		public virtual DataTable FillDataTable(
			SqlInt32 turnIDValue,
			SqlDateTime startTimeValue,
			SqlDateTime stopTimeValue)
		{
			base.AssignParameterValues(new INullable[] {
				turnIDValue,
				startTimeValue,
				stopTimeValue
				});

			return FillDataTable();
		}
		#endregion //Public Methods
	} //GetTurnTrafficDataSP
} //JalneTia.Programmability

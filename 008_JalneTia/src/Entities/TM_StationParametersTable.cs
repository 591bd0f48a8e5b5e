using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml.Serialization;
using Tdo.Common.Entities;
using Tdo.Common.Entities.Tables;
using Tdo.Common.TdoTypes;
using Tdo.Common.TdoSqlExpressionDom;
using Tdo.Common.Helper;

namespace JalneTia.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="TM_StationParameters" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/TM_StationParametersTable")]
	[DataObject]
	public class TM_StationParametersTable : TdoTableBase
	{ 
		#region Private Fields:
		protected TdoInt32 fMeasurementStationID;
		protected TdoInt32 fTimeResolution;
		#endregion
		
		#region Construction:
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TM_StationParametersTable" /> class.
		/// </summary>
		public TM_StationParametersTable() 
		{
			this.TdoHelper = new TdoHelper();
			pSchemaName = "dbo";
			pEntityName = "TM_StationParameters";
			
			// MeasurementStationID cannot be null and is the key column, because the last flag is
			// true for it alone. TimeResolution allows null and spans the full Int32 range.
			fMeasurementStationID = new TdoInt32(false, false, -0x80000000L, 0x7FFFFFFFL, "MeasurementStationID", "MeasurementStationID", -1, false, true, this);
			fTimeResolution = new TdoInt32(true, false, -0x80000000L, 0x7FFFFFFFL, "TimeResolution", "TimeResolution", -1, false, false, this);

			pTdoColumns = new ITdoColumn[] { fMeasurementStationID, fTimeResolution };
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="TM_StationParametersTable" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public TM_StationParametersTable(ITdoHelper pTdoHelper) : this()
		{
			this.TdoHelper = pTdoHelper;
		}
    	#endregion

        #region Public Properties:
        
        /// <summary>
        /// Gets or sets the value of the TdoInt32 field.
        /// </summary>
		public virtual TdoInt32 MeasurementStationID
		{
			get
			{
				return fMeasurementStationID;
			}
			set 
			{ 
				fMeasurementStationID = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoInt32 field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("MeasurementStationID")]
		public virtual Int32 MeasurementStationID_Value
		{
			get
			{
				// A null station ID reads as 0, so 0 is ambiguous between a stored zero and a
				// null.
				return (MeasurementStationID.Value.IsNull) ? 0 : MeasurementStationID.Value.Value;
			}
			set 
			{ 
				MeasurementStationID.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoInt32 field.
        /// </summary>
		public virtual TdoInt32 TimeResolution
		{
			get
			{
				return fTimeResolution;
			}
			set 
			{ 
				fTimeResolution = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoInt32 field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("TimeResolution")]
		public virtual Int32 TimeResolution_Value
		{
			get
			{
				// A null TimeResolution reads as 0 in the same way.
				return (TimeResolution.Value.IsNull) ? 0 : TimeResolution.Value.Value;
			}
			set 
			{ 
				TimeResolution.Value = value;
			}
		}
		
		#endregion
		
		#region Public Methods:
		
		// AssignParameterValues:
		//	  Assigns value to each of the parameters.
		//
		public virtual void AssignParameterValues(SqlInt32 MeasurementStationID, SqlInt32 TimeResolution)
		{
			// Both values are assigned inside one BeginEdit/EndEdit pair, so they are applied as
			// one edit.
			BeginEdit();
			this.MeasurementStationID.Value = TdoInt32.ClonedValue(MeasurementStationID);
			this.TimeResolution.Value = TdoInt32.ClonedValue(TimeResolution);
			EndEdit();
		}
		
		// Insert:
		//    Assigns value to each of the parameters and executes an INSERT command that
		//    adds new rows of values to the TM_StationParametersTable table.
		//    The value of each parameter is taken from the respective arguments.
		//
		public virtual int Insert(
			SqlInt32 MeasurementStationID,
			SqlInt32 TimeResolution)
		{ 
			AssignParameterValues(
			MeasurementStationID,
			TimeResolution
			);

			return Insert();
		}
	
		// Update:
		//    Assigns value to each of the parameters and executes an command that
		//    modifies values in the TM_StationParametersTable table.
		//    The value of each parameter is taken from the respective arguments.
		//    You can filter which rows to update by specifying SQL clauses.
		//
		public virtual int Update(
			SqlInt32 MeasurementStationID,
			SqlInt32 TimeResolution,
			string clauses)
		{
			AssignParameterValues(
			MeasurementStationID,
			TimeResolution
			);

			// The clauses string alone decides which rows change; an empty filter would not
			// restrict the update to one station.
			return Update(clauses);
		}

		// SelectTM_StationParameters:
		//	Fill an array of TM_StationParametersTable entity class instance
		//  with values from the underlying database object (TM_StationParameters).
		//  Use the clauses argument to filter by rows, and use the
		//  fields argument to specify the fields you need to retrieve.
		//
		public virtual TM_StationParametersTable[] SelectTM_StationParameters(string clauses, params ITdoColumn[] fields)
		{
			// When no rows match, the result is an empty array, not null.
			DataTable rowstable = SelectDataTable(clauses, fields);
			TM_StationParametersTable[] iTM_StationParameters = new TM_StationParametersTable[rowstable.Rows.Count];
			for (int i = 0; i < rowstable.Rows.Count; i++)
			{
				// Each instance is built with this helper and then loaded from its row, so all
				// results share one helper.
				iTM_StationParameters[i] = new TM_StationParametersTable(TdoHelper);
				iTM_StationParameters[i].LoadFromDataRow(rowstable.Rows[i]);
			}
			return iTM_StationParameters;
		}
		#endregion //Public Methods

		#region DataObject methods:
		
		/// <summary>
		/// Returns the row identified by the primary key.
		/// </summary>
		/// <param name="original_MeasurementStationID">Parameter original_MeasurementStationID of the method.</param>
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual OMNIA_workDataSet.TM_StationParametersDataTable SelectByPK(int original_MeasurementStationID)
		{
			OMNIA_workDataSet.TM_StationParametersDataTable tmp = new OMNIA_workDataSet.TM_StationParametersDataTable();
			// The merge copies the rows into the typed OMNIA_workDataSet table, whose schema must
			// match the selected columns.
			tmp.Merge(
				SelectDataTable(
					TdoSqlExpressionDom.Clause.Where(MeasurementStationID == original_MeasurementStationID),
					new ITdoColumn[0]));
			return tmp;
		}
		
		/// <summary>
		/// Returns all rows from the table or view.
		/// </summary>
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public virtual OMNIA_workDataSet.TM_StationParametersDataTable Fill()
        {
			OMNIA_workDataSet.TM_StationParametersDataTable tmp = new OMNIA_workDataSet.TM_StationParametersDataTable();
			tmp.Merge(SelectDataTable(new ITdoColumn[0]));
			return tmp;
		}
	
		/// <summary>
		/// Inserts a new row in the mapped database table.
		/// </summary>
		/// <param name="MeasurementStationID">Parameter MeasurementStationID of the method.</param>
		
		/// <param name="TimeResolution">Parameter TimeResolution of the method.</param>
		
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public virtual int InsertForDataObject(int MeasurementStationID, 
			int TimeResolution)
		{
			return Insert(new SqlInt32(MeasurementStationID),
				new SqlInt32(TimeResolution));
		}
		
		/// <summary>
		/// Updates an existing row in the mapped database table.
		/// </summary>
		/// <param name="original_MeasurementStationID">Parameter original_MeasurementStationID of the method.</param>
		
		/// <param name="TimeResolution">Parameter TimeResolution of the method.</param>
		
		/// <returns>The number of affected records.</returns>
	    
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public virtual int UpdateForDataObject(int original_MeasurementStationID, 
			int TimeResolution)
		{
			// The original ID serves both as the new key value and as the WHERE filter, so the key
			// stays unchanged and only TimeResolution is updated.
			return Update(
				new SqlInt32(original_MeasurementStationID),
				new SqlInt32(TimeResolution),
				TdoSqlExpressionDom.Clause.Where(MeasurementStationID == original_MeasurementStationID));
		}

		/// <summary>
		/// Deletes an existing row in the mapped database table.
		/// </summary>
		
		/// <param name="original_MeasurementStationID">Parameter original_MeasurementStationID of the method.</param>
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public virtual int DeleteByPK(int original_MeasurementStationID)
	    {
			// This removes only rows whose MeasurementStationID equals the argument and returns
			// how many rows were deleted.
			return Delete(
                TdoSqlExpressionDom.Clause.Where(MeasurementStationID == original_MeasurementStationID));
	    }
		#endregion //Data Object Methods
	}
}

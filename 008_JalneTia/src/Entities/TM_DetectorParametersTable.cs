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
	/// <schemaRef name="TM_DetectorParameters" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/TM_DetectorParametersTable")]
	[DataObject]
	public class TM_DetectorParametersTable : TdoTableBase
	{ 
		#region Private Fields:
		protected TdoInt32 fDetectorID;
		protected TdoInt32 fTimeResolution;
		#endregion
		
		#region Construction:
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TM_DetectorParametersTable" /> class.
		/// </summary>
		public TM_DetectorParametersTable() 
		{
			this.TdoHelper = new TdoHelper();
			pSchemaName = "dbo";
			pEntityName = "TM_DetectorParameters";
			
			// The range arguments give the full Int32 span from -2147483648 to 2147483647. The
			// first flag is false here and true for TimeResolution, which matches DetectorID being
			// the column that cannot be null. The last flag is true only for DetectorID, which
			// matches its role as the key used by the by-primary-key methods below.
			fDetectorID = new TdoInt32(false, false, -0x80000000L, 0x7FFFFFFFL, "DetectorID", "DetectorID", -1, false, true, this);
			fTimeResolution = new TdoInt32(true, false, -0x80000000L, 0x7FFFFFFFL, "TimeResolution", "TimeResolution", -1, false, false, this);

			pTdoColumns = new ITdoColumn[] { fDetectorID, fTimeResolution };
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="TM_DetectorParametersTable" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public TM_DetectorParametersTable(ITdoHelper pTdoHelper) : this()
		{
			this.TdoHelper = pTdoHelper;
		}
    	#endregion

        #region Public Properties:
        
        /// <summary>
        /// Gets or sets the value of the TdoInt32 field.
        /// </summary>
		public virtual TdoInt32 DetectorID
		{
			get
			{
				return fDetectorID;
			}
			set 
			{ 
				fDetectorID = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoInt32 field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("DetectorID")]
		public virtual Int32 DetectorID_Value
		{
			get
			{
				// A null DetectorID reads as 0, so a 0 from this property does not tell a stored
				// zero apart from a null.
				return (DetectorID.Value.IsNull) ? 0 : DetectorID.Value.Value;
			}
			set 
			{ 
				DetectorID.Value = value;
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
		public virtual void AssignParameterValues(SqlInt32 DetectorID, SqlInt32 TimeResolution)
		{
			// Both columns are set between BeginEdit and EndEdit, so they change as one edit.
			BeginEdit();
			// The argument is passed through ClonedValue before it is stored, rather than being
			// assigned directly.
			this.DetectorID.Value = TdoInt32.ClonedValue(DetectorID);
			this.TimeResolution.Value = TdoInt32.ClonedValue(TimeResolution);
			EndEdit();
		}
		
		// Insert:
		//    Assigns value to each of the parameters and executes an INSERT command that
		//    adds new rows of values to the TM_DetectorParametersTable table.
		//    The value of each parameter is taken from the respective arguments.
		//
		public virtual int Insert(
			SqlInt32 DetectorID,
			SqlInt32 TimeResolution)
		{ 
			AssignParameterValues(
			DetectorID,
			TimeResolution
			);

			return Insert();
		}
	
		// Update:
		//    Assigns value to each of the parameters and executes an command that
		//    modifies values in the TM_DetectorParametersTable table.
		//    The value of each parameter is taken from the respective arguments.
		//    You can filter which rows to update by specifying SQL clauses.
		//
		public virtual int Update(
			SqlInt32 DetectorID,
			SqlInt32 TimeResolution,
			string clauses)
		{
			AssignParameterValues(
			DetectorID,
			TimeResolution
			);

			// The clauses string picks which rows are updated; the shown callers build it with
			// Clause.Where.
			return Update(clauses);
		}

		// SelectTM_DetectorParameters:
		//	Fill an array of TM_DetectorParametersTable entity class instance
		//  with values from the underlying database object (TM_DetectorParameters).
		//  Use the clauses argument to filter by rows, and use the
		//  fields argument to specify the fields you need to retrieve.
		//
		public virtual TM_DetectorParametersTable[] SelectTM_DetectorParameters(string clauses, params ITdoColumn[] fields)
		{
			// An empty result gives an array of length zero, never null.
			DataTable rowstable = SelectDataTable(clauses, fields);
			TM_DetectorParametersTable[] iTM_DetectorParameters = new TM_DetectorParametersTable[rowstable.Rows.Count];
			for (int i = 0; i < rowstable.Rows.Count; i++)
			{
				// Each row gets its own instance that shares this helper, so the returned entities
				// use the same helper as the one that selected them.
				iTM_DetectorParameters[i] = new TM_DetectorParametersTable(TdoHelper);
				iTM_DetectorParameters[i].LoadFromDataRow(rowstable.Rows[i]);
			}
			return iTM_DetectorParameters;
		}
		#endregion //Public Methods

		#region DataObject methods:
		
		/// <summary>
		/// Returns the row identified by the primary key.
		/// </summary>
		/// <param name="original_DetectorID">Parameter original_DetectorID of the method.</param>
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual OMNIA_workDataSet.TM_DetectorParametersDataTable SelectByPK(int original_DetectorID)
		{
			OMNIA_workDataSet.TM_DetectorParametersDataTable tmp = new OMNIA_workDataSet.TM_DetectorParametersDataTable();
			// Merging into the typed table turns the untyped result into OMNIA_workDataSet
			// columns; if the column names or types do not line up with the typed table, the merge
			// does not fill them as expected.
			tmp.Merge(
				SelectDataTable(
					TdoSqlExpressionDom.Clause.Where(DetectorID == original_DetectorID),
					new ITdoColumn[0]));
			return tmp;
		}
		
		/// <summary>
		/// Returns all rows from the table or view.
		/// </summary>
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public virtual OMNIA_workDataSet.TM_DetectorParametersDataTable Fill()
        {
			OMNIA_workDataSet.TM_DetectorParametersDataTable tmp = new OMNIA_workDataSet.TM_DetectorParametersDataTable();
			tmp.Merge(SelectDataTable(new ITdoColumn[0]));
			return tmp;
		}
	
		/// <summary>
		/// Inserts a new row in the mapped database table.
		/// </summary>
		/// <param name="DetectorID">Parameter DetectorID of the method.</param>
		
		/// <param name="TimeResolution">Parameter TimeResolution of the method.</param>
		
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public virtual int InsertForDataObject(int DetectorID, 
			int TimeResolution)
		{
			return Insert(new SqlInt32(DetectorID),
				new SqlInt32(TimeResolution));
		}
		
		/// <summary>
		/// Updates an existing row in the mapped database table.
		/// </summary>
		/// <param name="original_DetectorID">Parameter original_DetectorID of the method.</param>
		
		/// <param name="TimeResolution">Parameter TimeResolution of the method.</param>
		
		/// <returns>The number of affected records.</returns>
	    
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public virtual int UpdateForDataObject(int original_DetectorID, 
			int TimeResolution)
		{
			// The key value is written back into DetectorID and is also the filter, so this update
			// never changes the key; it only sets TimeResolution on that row.
			return Update(
				new SqlInt32(original_DetectorID),
				new SqlInt32(TimeResolution),
				TdoSqlExpressionDom.Clause.Where(DetectorID == original_DetectorID));
		}

		/// <summary>
		/// Deletes an existing row in the mapped database table.
		/// </summary>
		
		/// <param name="original_DetectorID">Parameter original_DetectorID of the method.</param>
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public virtual int DeleteByPK(int original_DetectorID)
	    {
			// The filter matches only the given DetectorID; if no row matches, nothing is deleted.
			return Delete(
                TdoSqlExpressionDom.Clause.Where(DetectorID == original_DetectorID));
	    }
		#endregion //Data Object Methods
	}
}

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml.Serialization;
using Tdo.Common.Entities;
using Tdo.Common.Entities.Views;
using Tdo.Common.TdoTypes;
using Tdo.Common.TdoSqlExpressionDom;
using Tdo.Common.Helper;

namespace JalneTia.Entities
{
	/// <summary>
	/// Encapsulates a Dee-Oh (DO) Entity.
	/// </summary>
	/// <schemaRef name="VTM_StationMeasures" schema="dbo" />
	[Serializable()]
	[XmlRoot(Namespace = "http://omnia.elvovia.it/Tdo/Omnia/VTM_StationMeasuresView")]
	public class VTM_StationMeasuresView : TdoViewBase
	{ 
		#region Private Fields:
		protected TdoInt32 fMeasurementStationID;
		protected TdoDateTime fTimestamp;
		protected TdoDouble fVehicle;
		protected TdoDouble fSpeed;
		protected TdoDouble fOccupancy;
		protected TdoDouble fAccuracy;
		protected TdoInt32 fRoadID;
		#endregion
		
		#region Construction:
		
		/// <summary>
		/// Initializes a new instance of the <see cref="VTM_StationMeasuresView" /> class.
		/// </summary>
		public VTM_StationMeasuresView() 
		{
			this.TdoHelper = new TdoHelper();
			pSchemaName = "dbo";
			pEntityName = "VTM_StationMeasures";
			
			// No column here has the key flag set, unlike the table entities. Only
			// MeasurementStationID and Timestamp cannot be null.
			fMeasurementStationID = new TdoInt32(false, false, -0x80000000L, 0x7FFFFFFFL, "MeasurementStationID", "MeasurementStationID", -1, false, false, this);
			// The range 0 to 1 passed for the date and double columns is the same placeholder
			// range on every non-integer column, not a range taken from the data.
			fTimestamp = new TdoDateTime(false, false, 0L, 1L, "Timestamp", "Timestamp", -1, false, false, this);
			// Vehicle is the only column with the eighth flag set to true.
			fVehicle = new TdoDouble(true, false, 0L, 1L, "Vehicle", "Vehicle", -1, true, false, this);
			fSpeed = new TdoDouble(true, false, 0L, 1L, "Speed", "Speed", -1, false, false, this);
			fOccupancy = new TdoDouble(true, false, 0L, 1L, "Occupancy", "Occupancy", -1, false, false, this);
			fAccuracy = new TdoDouble(true, false, 0L, 1L, "Accuracy", "Accuracy", -1, false, false, this);
			fRoadID = new TdoInt32(true, false, -0x80000000L, 0x7FFFFFFFL, "RoadID", "RoadID", -1, false, false, this);

			pTdoColumns = new ITdoColumn[] { fMeasurementStationID, fTimestamp, fVehicle, fSpeed, fOccupancy, fAccuracy, fRoadID };
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="VTM_StationMeasuresView" /> class.
        /// </summary>
        /// <param name="pTdoHelper">Tdo helper.</param>
		public VTM_StationMeasuresView(ITdoHelper pTdoHelper) : this()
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
				return (MeasurementStationID.Value.IsNull) ? 0 : MeasurementStationID.Value.Value;
			}
			set 
			{ 
				MeasurementStationID.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoDateTime field.
        /// </summary>
		public virtual TdoDateTime Timestamp
		{
			get
			{
				return fTimestamp;
			}
			set 
			{ 
				fTimestamp = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoDateTime field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("Timestamp")]
		public virtual DateTime Timestamp_Value
		{
			get
			{
				// A null Timestamp reads as DateTime.MinValue; that value lies below the
				// SqlDateTime range, so writing it back through the setter would fail.
				return (Timestamp.Value.IsNull) ? System.DateTime.MinValue : Timestamp.Value.Value;
			}
			set 
			{ 
				Timestamp.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoDouble field.
        /// </summary>
		public virtual TdoDouble Vehicle
		{
			get
			{
				return fVehicle;
			}
			set 
			{ 
				fVehicle = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoDouble field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("Vehicle")]
		public virtual Double Vehicle_Value
		{
			get
			{
				// A null Vehicle, Speed, Occupancy or Accuracy reads as 0, which cannot be told
				// apart from a measured zero.
				return (Vehicle.Value.IsNull) ? 0d : Vehicle.Value.Value;
			}
			set 
			{ 
				Vehicle.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoDouble field.
        /// </summary>
		public virtual TdoDouble Speed
		{
			get
			{
				return fSpeed;
			}
			set 
			{ 
				fSpeed = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoDouble field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("Speed")]
		public virtual Double Speed_Value
		{
			get
			{
				return (Speed.Value.IsNull) ? 0d : Speed.Value.Value;
			}
			set 
			{ 
				Speed.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoDouble field.
        /// </summary>
		public virtual TdoDouble Occupancy
		{
			get
			{
				return fOccupancy;
			}
			set 
			{ 
				fOccupancy = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoDouble field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("Occupancy")]
		public virtual Double Occupancy_Value
		{
			get
			{
				return (Occupancy.Value.IsNull) ? 0d : Occupancy.Value.Value;
			}
			set 
			{ 
				Occupancy.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoDouble field.
        /// </summary>
		public virtual TdoDouble Accuracy
		{
			get
			{
				return fAccuracy;
			}
			set 
			{ 
				fAccuracy = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoDouble field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("Accuracy")]
		public virtual Double Accuracy_Value
		{
			get
			{
				return (Accuracy.Value.IsNull) ? 0d : Accuracy.Value.Value;
			}
			set 
			{ 
				Accuracy.Value = value;
			}
		}

        /// <summary>
        /// Gets or sets the value of the TdoInt32 field.
        /// </summary>
		public virtual TdoInt32 RoadID
		{
			get
			{
				return fRoadID;
			}
			set 
			{ 
				fRoadID = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the value of underlying TdoInt32 field.
        /// </summary>
		[Browsable(true)]
		[DisplayName("RoadID")]
		public virtual Int32 RoadID_Value
		{
			get
			{
				// A null RoadID reads as 0.
				return (RoadID.Value.IsNull) ? 0 : RoadID.Value.Value;
			}
			set 
			{ 
				RoadID.Value = value;
			}
		}
		
		#endregion
	}
}

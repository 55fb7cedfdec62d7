using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// lanromex model vin code.
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	[Preserve(AllMembers = true)]
	public class LanromexModelVinCode
	{

		//===================================================== Class Attribute Properties



		// sqlite attribute annotations

		[PrimaryKey]
		[AutoIncrement]
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		[Indexed]
		public int VehicleYear
		{
			get { return vehicleYear; }
			set { vehicleYear = value; }
		}

		// vehicle make table foreign key
		[Preserve(Conditional = true)]
		public int VehicleMakeId
		{
			get { return vehicleMakeId; }
			set { vehicleMakeId = value; }
		}

		/// <summary>
		/// Indexed for lookup by the model code taken from the VIN.
		/// </summary>
		[Indexed]
		public string ModelVinCode
		{
			get { return modelVinCode; }
			set { modelVinCode = value; }
		}

		// vehicle model table foreign key
		[Preserve(Conditional = true)]
		public int VehicleModelId
		{
			get { return vehicleModelId; }
			set { vehicleModelId = value; }
		}

		// vehicle option table foreign key
		[Preserve(Conditional = true)]
		public int VehicleOptionId
		{
			// Refers to the VehicleOption table.
			get { return vehicleOptionId; }
			set { vehicleOptionId = value; }
		}

		#region Fields 

		int id;	
		int vehicleYear;	
		int vehicleMakeId;	
		string modelVinCode;	
		int vehicleModelId;	
		int vehicleOptionId;

		#endregion

	}
}

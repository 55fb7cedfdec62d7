using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// FCA model vin code.
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	[Preserve(AllMembers = true)]
	public class FCAModelVinCode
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

		/// <summary>
		/// Indexed because lookups filter model codes by year.
		/// </summary>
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

		/// <summary>
		/// Copied into VINProperties.Option when the FCA decoder finds no option code.
		/// </summary>
		public string FamilyCode
		{
			get { return familyCode; }
			set { familyCode = value; }
		}

		#region Fields 

		int id;	
		int vehicleYear;	
		int vehicleMakeId;	
		string modelVinCode;	
		int vehicleModelId;	
		string familyCode;

		#endregion

	}
}

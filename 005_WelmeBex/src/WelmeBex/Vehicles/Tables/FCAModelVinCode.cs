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
			set { id = value; }
		}

		/// <summary>
		/// Indexed because lookups filter model codes by year.
		/// </summary>
		[Indexed]
		public int VehicleYear
		{
			set { vehicleYear = value; }
		}

		// vehicle make table foreign key
		[Preserve(Conditional = true)]
		public int VehicleMakeId
		{
			set { vehicleMakeId = value; }
		}

		[Indexed]
		public string ModelVinCode
		{
			set { modelVinCode = value; }
		}

		// vehicle model table foreign key
		[Preserve(Conditional = true)]
		public int VehicleModelId
		{
			set { vehicleModelId = value; }
		}

		/// <summary>
		/// Copied into VINProperties.Option when the FCA decoder finds no option code.
		/// </summary>
		public string FamilyCode
		{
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

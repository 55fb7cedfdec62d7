using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// lanromex option vin code.
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	[Preserve(AllMembers = true)]
	public class LanromexOptionVinCode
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

		[Indexed]
		public int VehicleModelId
		{
			get { return vehicleModelId; }
			set { vehicleModelId = value; }
		}

		/// <summary>
		/// Indexed for lookup by the option characters taken from the VIN.
		/// </summary>
		[Indexed]
		public string OptionVinCode
		{
			get { return optionVinCode; }
			set { optionVinCode = value; }
		}

		// vehicle build table foreign key
		[Preserve(Conditional = true)]
		public int VehicleBuildId
		{
			// The decoder reads the build through this id to get the option and the enhanced flag.
			get { return vehicleBuildId; }
			set { vehicleBuildId = value; }
		}

		#region Fields 

		int id;	
		int vehicleYear;	
		int vehicleModelId;	
		string optionVinCode;	
		int vehicleBuildId;

		#endregion

	}
}

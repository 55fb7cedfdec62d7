using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// FCA option vin code.
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	[Preserve(AllMembers = true)]
	public class FCAOptionVinCode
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

		/// <summary>
		/// Together with the year, model and family code, these indexed columns narrow an option
		/// code to one build.
		/// </summary>
		[Indexed]
		public int VehicleModelId
		{
			get { return vehicleModelId; }
			set { vehicleModelId = value; }
		}

		[Indexed]
		public string FamilyCode
		{
			get { return familyCode; }
			set { familyCode = value; }
		}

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
			// Points to the VehicleBuild row that supplies the option and enhanced diagnostics
			// data.
			get { return vehicleBuildId; }
			set { vehicleBuildId = value; }
		}

		#region Fields 

		int id;	
		int vehicleYear;	
		int vehicleModelId;	
		string familyCode;	
		string optionVinCode;	
		int vehicleBuildId;

		#endregion

	}
}

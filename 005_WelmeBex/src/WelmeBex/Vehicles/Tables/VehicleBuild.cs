using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	public class VehicleBuild
	{

		//===================================================== Class Attribute Properties



		// sqlite attribute annotations
		[PrimaryKey]
		[AutoIncrement]
		[Preserve(Conditional = true)]
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		// vehicle Year table foreign key
		[Preserve(Conditional = true)]
		public int Year
		{
			get { return year; }
			set { year = value; }
		}

		// vehicle make table foreign key
		[Preserve(Conditional = true)]
		public int MakeId
		{
			get { return makeId; }
			set { makeId = value; }
		}

		// vehicle model table foreign key
		[Preserve(Conditional = true)]
		public int ModelId
		{
			get { return modelId; }
			set { modelId = value; }
		}

		// vehicle option table foreign key
		[Preserve(Conditional = true)]
		public int OptionId
		{
			get { return optionId; }
			set { optionId = value; }
		}

		/// <summary>
		/// [Ignore] keeps these text properties out of the table; they hold resolved names at
		/// runtime only.
		/// </summary>
		[Ignore]
		public string Make
		{
			set { make = value; }
		}

		[Ignore]
		public string Model
		{
			set { model = value; }
		}

		[Ignore]
		public string Option
		{
			set { option = value; }
		}

		/// <summary>
		/// When true, the decoders call SetEnhancedDiagnosticsDecoding for this build.
		/// </summary>
		[Preserve(Conditional = true)]
		public bool EnhancedAvailable
		{
			get { return enhancedAvailable; }
			set { enhancedAvailable = value; }
		}

		/// <summary>
		/// Stored as text, not numbers, in line with the rule in the class summary.
		/// </summary>
		[Preserve(Conditional = true)]
		public string EnhancedMinVersion
		{
			get { return enhancedMinVersion; }
			set { enhancedMinVersion = value; }
		}

		[Preserve(Conditional = true)]
		public string EnhancedMaxVersion
		{
			get { return enhancedMaxVersion; }
			set { enhancedMaxVersion = value; }
		}

		#region FieldsX 

		int id;	
		int year;	
		int makeId;	
		int modelId;	
		int optionId;

		string make;
		string model;
		string option;

		bool enhancedAvailable;	
		string enhancedMinVersion;	
		string enhancedMaxVersion;

		#endregion

	}
}

using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// vehicle model.
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	public class VehicleModel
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

		// IMPORTANT: NOCASE must be all capitals for sqlite-net to work with NOCASE
		[Collation("NOCASE")]
		[Preserve(Conditional = true)]
		public string Model
		{
			// NOCASE collation makes model lookups ignore case in SQLite comparisons.
			get { return model; }
			set { model = value; }
		}

		#region Key Fields 

		int id;	
		string model;

		#endregion

	}
}

using System;
using NineRays.Obfuscator;
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// vehicle make.
	/// IMPORTANT: all numeric types are integers, all string types are "TEXT"
	/// </summary>
	public class VehicleMake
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
		public string Make
		{
			// NOCASE collation makes make lookups ignore case in SQLite comparisons.
			get { return make; }
			set { make = value; }
		}

		#region Key Fields X 

		int id;	
		string make;

		#endregion

	}
}

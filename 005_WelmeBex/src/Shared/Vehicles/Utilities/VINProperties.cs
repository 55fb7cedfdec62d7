using System.Reflection;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	/// <summary>
	/// vin properties.
	/// </summary>
	[Obfuscation(Exclude = false)]
	public class VINProperties
	{
		/// <summary>
		/// Starts every text field empty and the year at zero, so an undecoded field reads as empty
		/// rather than null.
		/// </summary>
		internal VINProperties()
		{
			Vin = "";
			Year = 0;
			Make = "";
			Model = "";
			Option = "";
		}

		/// <summary>
		/// The decoded values are write-only; they sit in the private fields below.
		/// </summary>
		public string Vin
		{
			set { vin = value; }
		}

		public int Year
		{
			set { year = value; }
		}

		public string Make
		{
			set { make = value; }
		}

		public string Model
		{
			set { model = value; }
		}

		public string Option
		{
			set { option = value; }
		}

		public bool HasEnhancedDiagnostics
		{
			set { hasEnhancedDiagnostics = value; }
		}

		/// <summary>
		/// The model code's regex and the VIN index of its repeated option character, read back by
		/// the option decoding.
		/// </summary>
		public string RegexString
		{
			get { return regexString; }
			set { regexString = value; }
		}

		public int RepeatedCharacterIndex
		{
			get { return repeatedCharacterIndex; }
			set { repeatedCharacterIndex = value; }
		}

		#region Fields

		private string vin;
		private int year;
		private string make;
		private string model;
		private string option;
		private bool hasEnhancedDiagnostics;
		private string regexString;
		private int repeatedCharacterIndex;

		#endregion
	}
}

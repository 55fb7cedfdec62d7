/*
 * A vehicle as one SQLite row and one JSON object, with its description parts (General,
 * OwnerInformation, Transmission, Wheel, Dimensions) held as objects in memory and stored together
 * as one XML column through Description. The constructor builds every part with defaults, the
 * Description getter writes them out, and the setter parses them back when a row is loaded. Before
 * a save, BeforeSave calls SetIdIfNull and then copies General's values into the flat build
 * columns. Properties marked Ignore are runtime only: either views derived from the columns, or
 * state that is set from outside through SetData and the enhanced diagnostics properties.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Enhanced;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Json;
using Newtonsoft.Json;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	[SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes")]
	public class Vehicle : GlobalDataObject
	{
		/// <summary>
		/// Backing fields for TripMeterState, HealthState and Preferences; they stay null until
		/// SetData is called.
		/// </summary>
		private VehicleTripMeterState tripMeterState;
		private VehicleHealthState healthState;
		private VehiclePreferences preferences;

		/// <summary>
		/// Placeholders for a build part that is not known; IsFullBuildSet does not count them.
		/// </summary>
		public const string YearUnknown = "YearUnknown";
		public const string MakeUnknown = "MakeUnknown";
		public const string ModelUnknown = "ModelUnknown";

		public Vehicle()
		{
			// Every part is built here because the Description getter and setter call into General
			// and OwnerInformation without null checks; General and OwnerInformation receive this
			// vehicle.
			General = new VehicleGeneral(this);
			OwnerInformation = new OwnerInformation(this);
			Transmission = VehicleTransmission.GetDefault();
			Wheel = VehicleWheel.GetDefault();
			Dimensions = VehicleDimensions.GetDefaults();
		}

		/// <summary>
		/// Alias for the inherited Id rather than a column of its own, so setting either one
		/// changes both.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public string VehicleId { get { return Id; } set { Id = value; } }

		[Preserve(Conditional = true)]
		[JsonIgnore]
		public VehicleStatus StatusFlags { get; set; }

		public bool IsActive()
		{
			// True whenever the Active bit is set, whatever other flags are set with it.
			return StatusFlags.HasFlag(VehicleStatus.Active);
		}

		[Ignore]
		[JsonIgnore]
		public VehicleGeneral General { get; private set; }

		[Ignore]
		[JsonIgnore]
		public OwnerInformation OwnerInformation { get; set; }

		[Ignore]
		[JsonIgnore]
		public VehicleTransmission Transmission { get; set; }

		[Ignore]
		[JsonIgnore]
		public VehicleWheel Wheel { get; set; }

		[Ignore]
		[JsonIgnore]
		public VehicleDimensions Dimensions { get; set; }

		/// <summary>
		/// The description parts above in one XML column, written in the invariant culture.
		/// </summary>
		[Preserve(Conditional = true)]
		[JsonIgnore]
		public string Description
		{
			get
			{
				// The text is read only after the using block ends, because disposing the
				// XmlWriter flushes its buffered output into the StringWriter.
				StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
				using (XmlWriter writer = XmlWriter.Create(text))
				{
					CultureInfo culture = CultureInfo.InvariantCulture;
					// The element names are what the setter looks the parts up by, so renaming one
					// here breaks reading of stored rows.
					writer.WriteStartElement("Vehicle");
					writer.WriteStartElement("General"); General.ToXml(writer, culture); writer.WriteEndElement();
					writer.WriteStartElement("OwnerInformation"); OwnerInformation.ToXml(writer, culture); writer.WriteEndElement();
					writer.WriteStartElement("Transmission"); Transmission.ToXml(writer, culture); writer.WriteEndElement();
					writer.WriteStartElement("Wheel"); Wheel.ToXml(writer, culture); writer.WriteEndElement();
					writer.WriteStartElement("Dimensions"); Dimensions.ToXml(writer, culture); writer.WriteEndElement();
					writer.WriteEndElement();
				}
				return text.ToString();
			}
			set
			{
				// A null or empty column leaves the parts as they are, e.g. the constructor
				// defaults of a freshly loaded row.
				if (string.IsNullOrEmpty(value))
					return;

				XmlDocument document = new XmlDocument();
				// Malformed XML makes LoadXml throw; if a later part's FromXml throws instead, the
				// parts before it have already been replaced.
				document.LoadXml(value);
				XmlElement root = document.DocumentElement;
				CultureInfo culture = CultureInfo.InvariantCulture;
				// General is updated in place, so its instance is kept; the other parts are
				// replaced with new objects, and OwnerInformation is given this vehicle again.
				General.FromXml(root["General"], culture);
				OwnerInformation = OwnerInformation.FromXml(root["OwnerInformation"], culture, this);
				Transmission = VehicleTransmission.FromXml(root["Transmission"], culture);
				Wheel = VehicleWheel.FromXml(root["Wheel"], culture);
				Dimensions = VehicleDimensions.FromXml(root["Dimensions"], culture);
			}
		}

		/// <summary>
		/// Copies the general part into the build columns, which the vehicle is looked up by.
		/// </summary>
		public void BeforeSave()
		{
			// These columns are overwritten from General on every save, so Vin, Year, Make, Model,
			// Type or Notes set directly are lost unless General holds them too; Option is not
			// copied and keeps its own value.
			SetIdIfNull();
			Vin = General.VIN;
			Year = General.Year;
			Make = General.Make;
			Model = General.Model;
			Type = General.Type;
			Notes = General.Notes;
		}

		[Preserve(Conditional = true)]
		public string Name { get; set; }

		[Preserve(Conditional = true)]
		public DateTime LastScanTime { get; set; }

		[Preserve(Conditional = true)]
		public string Vin { get; set; }

		[Preserve(Conditional = true)]
		[JsonConverter(typeof(IntEnumConverter))]
		public VinSource VinSource { get; set; }

		/// <summary>
		/// A unique index in SQLite, so inserting a second vehicle with the same non-null
		/// fingerprint fails.
		/// </summary>
		[Unique]
		[Preserve(Conditional = true)]
		public string Fingerprint { get; set; }

		[Preserve(Conditional = true)]
		public string PidFingerprint { get; set; }

		[Preserve(Conditional = true)]
		[JsonConverter(typeof(IntEnumConverter))]
		public CommunicationProtocol Obd2Protocol { get; set; }

		/// <summary>
		/// Column for EnhancedNetworkProtocol, stored as a nullable int so that "no protocol" can
		/// be kept as null.
		/// </summary>
		[Preserve(Conditional = true)]
		public int? EnhancedNetworkProtocolInternal { get; set; }

		[Preserve(Conditional = true)]
		public string EnhancedNetworkGroupingCode { get; set; }

		[Preserve(Conditional = true)]
		public string LegacyFingerprint { get; set; }

		/// <summary>
		/// Assigned by SQLite on insert and kept out of JSON; one-to-one children copy it as their
		/// own key.
		/// </summary>
		[PrimaryKey]
		[AutoIncrement]
		[Preserve(Conditional = true)]
		[JsonIgnore]
		public int LocalId { get; set; }

		[Preserve(Conditional = true)]
		public string Year { get; set; }

		[Preserve(Conditional = true)]
		public string Make { get; set; }

		[Preserve(Conditional = true)]
		public string Model { get; set; }

		[Preserve(Conditional = true)]
		public string Option { get; set; }

		[Preserve(Conditional = true)]
		[JsonConverter(typeof(IntEnumConverter))]
		public VehicleType Type { get; set; }

		[Preserve(Conditional = true)]
		public string Notes { get; set; }

		[Preserve(Conditional = true)]
		public double BrakeSpecificFuelConsumption { get; set; }

		[Preserve(Conditional = true)]
		[JsonConverter(typeof(IntEnumConverter))]
		public FuelType FuelType { get; set; }

		[Ignore]
		public int FuelTypeInt
		{
			get { return (int)FuelType; }
		}

		[Preserve(Conditional = true)]
		[JsonConverter(typeof(IntEnumConverter))]
		public FuelRateCalculationMethod FuelRateCalculationMethod { get; set; }

		[Preserve(Conditional = true)]
		public double FuelCostPerUnit { get; set; }

		[Preserve(Conditional = true)]
		public double EngineDisplacement { get; set; }

		[Preserve(Conditional = true)]
		public double VolumetricEfficiency { get; set; }

		[Preserve(Conditional = true)]
		public double FuelTankCapacity { get; set; }

		[Preserve(Conditional = true)]
		public double SpeedScaleFactor { get; set; }

		[Ignore]
		[JsonIgnore]
		public CommunicationProtocol? EnhancedNetworkProtocol
		{
			// Null maps to null both ways; a stored int is cast back without checking that it is a
			// defined protocol value.
			get { return EnhancedNetworkProtocolInternal.HasValue ? (CommunicationProtocol?)EnhancedNetworkProtocolInternal.Value : null; }
			set { EnhancedNetworkProtocolInternal = value.HasValue ? (int?)value.Value : null; }
		}

		/// <summary>
		/// Convert.ToInt32 gives 0 for a null Year and throws FormatException for text such as the
		/// YearUnknown placeholder.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public int YearInt { get { return Convert.ToInt32(Year); } }

		/// <summary>
		/// Null parts become empty strings but the spaces stay, e.g. Year "2015", Make "A", Model
		/// "B" and a null Option give "2015 A B ".
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public string FullModelName { get { return Year + " " + Make + " " + Model + " " + Option; } }

		[Ignore]
		[JsonIgnore]
		public bool IsFullBuildSet
		{
			get
			{
				// Each part must be longer than this, so at least three characters: Year "2015"
				// passes but "15" fails, and Make "AB" fails; the placeholder constants fail even
				// though they are long enough.
				const int minFieldLength = 2;

				return !string.IsNullOrWhiteSpace(Year) && Year.Length > minFieldLength && Year != YearUnknown
					&& !string.IsNullOrWhiteSpace(Make) && Make.Length > minFieldLength && Make != MakeUnknown
					&& !string.IsNullOrWhiteSpace(Model) && Model.Length > minFieldLength && Model != ModelUnknown;
			}
		}

		[Ignore]
		[JsonIgnore]
		public VehicleIdentifier Identifier
		{
			// A new object on each read, so changing the returned identifier does not change the
			// vehicle; the setter copies all four parts.
			get { return new VehicleIdentifier(Year, Make, Model, Option); }

			set
			{
				Year = value.Year;
				Make = value.Make;
				Model = value.Model;
				Option = value.Option;
			}
		}

		[Ignore]
		[JsonIgnore]
		public bool HasVin
		{
			// A VIN of only whitespace counts as missing.
			get { return !string.IsNullOrWhiteSpace(Vin); }
		}

		[Ignore]
		[JsonIgnore]
		public string DirectoryNameFromVin
		{
			// Passes Vin as it is, without checking HasVin first.
			get { return Obd2Utilities.GetVehicleFolderNameFromVin(Vin); }
		}

		[Ignore]
		[JsonIgnore]
		public VehicleTripMeterState TripMeterState
		{
			// Private setters here and for HealthState and Preferences, so these three change only
			// through SetData.
			get { return tripMeterState; }
			private set { tripMeterState = value; }
		}

		[Ignore]
		[JsonIgnore]
		public VehicleHealthState HealthState
		{
			get { return healthState; }
			private set { healthState = value; }
		}

		[Ignore]
		[JsonIgnore]
		public VehiclePreferences Preferences
		{
			get { return preferences; }
			private set { preferences = value; }
		}

		/// <summary>
		/// How the vehicle is reached; runtime state, not stored.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public ConnectionMethodType ConnectionMethod { get; set; }

		/// <summary>
		/// The make whose enhanced diagnostics the vehicle uses.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public CarMakeType SupportedCarMakeType { get; set; }

		/// <summary>
		/// The enhanced modules of the loaded diagnostics, by module identifier.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public Dictionary<string, List<EnhancedModuleShort>> EnhancedModules { get; private set; } = new Dictionary<string, List<EnhancedModuleShort>>();

		/// <summary>
		/// The enhanced parameters the vehicle holds in memory.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public List<VehicleEnhancedPid> EnhancedPids { get; private set; } = new List<VehicleEnhancedPid>();

		[Ignore]
		[JsonIgnore]
		public EnhancedDiagnosticsSession SupportedEnhancedDiagnosticsSession { get; set; }

		[Ignore]
		[JsonIgnore]
		public EnhancedDiagnosticsCoverage EnhancedDiagnosticsSupport { get; set; }

		/// <summary>
		/// The latest diagnostic report stored with the vehicle, or null.
		/// </summary>
		public StoredVehicleDataItem GetDiagnosticStoredReport()
		{
			// Queries the database on each call; the newest Time comes first, FirstOrDefault gives
			// null when none are stored, and among equal times the stable sort keeps the first one
			// listed.
			return VehicleDatabase.ListData(this, VehicleDatabaseCategory.DiagnosticReport)
				.OrderByDescending(item => item.Time)
				.FirstOrDefault();
		}

		/// <summary>
		/// Takes the vehicle's details from the diagnostic data the enhanced diagnostics engine
		/// (ScanTool.VM) read; without enhanced definitions it reads none.
		/// </summary>
		public void InitializeFromDiagnosticData()
		{
		}

		public void SetData(VehicleTripMeterState tripMeterState, VehicleHealthState healthState, VehiclePreferences preferences)
		{
			// All three are replaced together with whatever is passed, nulls included.
			TripMeterState = tripMeterState;
			HealthState = healthState;
			Preferences = preferences;
		}
	}
}

/*
 * Names the keys for stored vehicle attributes twice: once as members of the nested Key enum and
 * once as private static string fields with the same names. The enum is laid out in runs. Each run
 * opens with a record name such as VehiclePreferences, VehicleTripMeterState or
 * VehicleHealthState, followed by field names, many of which match properties of the classes with
 * those names. Each name occurs only once in each list, so a name that several records use, such
 * as Time or Name, appears only at its first use.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.VehicleManagement;

internal class KeyedAttributeNames
{
	/// <summary>
	/// Members take implicit values counting up from zero in declaration order, so
	/// VehiclePreferences is 0, WasRepromptedForVin is 1 and WidthMeters is 88. Inserting or moving
	/// a member renumbers every member after it, which matters to any code that keeps or compares
	/// the numeric value.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = false)]
	internal enum Key
	{
		/// <summary>
		/// Run for VehiclePreferences; WasRepromptedForVin matches the only property of that class.
		/// </summary>
		VehiclePreferences,
		WasRepromptedForVin,
		Id,
		VehicleGuid,
		Guid,
		ActiveVehicleEntry,
		VehicleId,
		MigrationHistory,
		Table,
		/// <summary>
		/// Run headed by OwnerInformation, with the owner's name, phone and address keys.
		/// </summary>
		OwnerInformation,
		FirstName,
		LastName,
		HomePhoneNumber,
		MobilePhoneNumber,
		Address,
		/// <summary>
		/// Run headed by StoredVehicleDataItem; its Time and Name are the only entries for those
		/// names, even though VehicleHealthState and VehicleModule also have properties called Time
		/// and Name.
		/// </summary>
		StoredVehicleDataItem,
		Category,
		Name,
		Time,
		Data,
		IsCompressed,
		/// <summary>
		/// Run headed by Vehicle, from LastScanTime through SpeedScaleFactor: scan time, VIN,
		/// fingerprints, protocols, year, make and model, and the fuel and engine figures.
		/// </summary>
		Vehicle,
		LastScanTime,
		Vin,
		VinSource,
		Fingerprint,
		PidFingerprint,
		Obd2Protocol,
		EnhancedNetworkProtocol,
		EnhancedNetworkGroupingCode,
		LegacyFingerprint,
		Year,
		Make,
		Model,
		Option,
		Type,
		Notes,
		BrakeSpecificFuelConsumption,
		FuelType,
		FuelRateCalculationMethod,
		FuelCostPerUnit,
		EngineDisplacement,
		VolumetricEfficiency,
		FuelTankCapacity,
		SpeedScaleFactor,
		/// <summary>
		/// Run headed by VehicleEnhancedModule, from ScannedForPids through Protocol.
		/// </summary>
		VehicleEnhancedModule,
		ScannedForPids,
		ExtendedAddress,
		CANBusPins,
		BaudRate,
		Protocol,
		/// <summary>
		/// Run headed by VehicleEnhancedPid; PidType and UniqueId here match the two properties of
		/// VehiclePid.
		/// </summary>
		VehicleEnhancedPid,
		ModuleAddress,
		ModuleExtendedAddress,
		ModuleName,
		PidType,
		UniqueId,
		/// <summary>
		/// Run headed by VehicleTripMeterState; TotalDistance through Trip2TotalFuel match the
		/// eight stored properties of that class: the overall pair plus one distance and one fuel
		/// total for each of three meters.
		/// </summary>
		VehicleTripMeterState,
		TotalDistance,
		TotalFuel,
		Trip0TotalDistance,
		Trip0TotalFuel,
		Trip1TotalDistance,
		Trip1TotalFuel,
		Trip2TotalDistance,
		Trip2TotalFuel,
		ActiveTripMeterIndex,
		/// <summary>
		/// Run headed by VehicleHealthState; IsMILOn through TimeRunWithMILOn match that class's
		/// properties except Time, whose key sits in the StoredVehicleDataItem run.
		/// </summary>
		VehicleHealthState,
		IsMILOn,
		NumberOfConfirmedTroubleCodes,
		FuelLevelPercentage,
		HybridBatteryRemaining,
		DistanceTraveledWithMILOn,
		TimeRunWithMILOn,
		/// <summary>
		/// VehicleModule and VehiclePid are followed directly by the next record name, because
		/// every property of those two classes already has a key in an earlier run.
		/// </summary>
		VehicleModule,
		VehiclePid,
		/// <summary>
		/// Transmission, wheel and dimension runs follow; WidthMM, RimDiameterInches, MassKg and
		/// the Meters keys carry their unit in the name.
		/// </summary>
		VehicleTransmission,
		TransmissionType,
		PowerTrainType,
		FinalDriveData,
		GearsData,
		VehicleWheel,
		WidthMM,
		Ratio,
		RimDiameterInches,
		VehicleDimensions,
		MassKg,
		HeightMeters,
		WidthMeters
	}

	/// <summary>
	/// One private string per Key member, 89 in all, with the same names in the same order; a key
	/// added to the enum gets a same-named field in the matching place here.
	/// </summary>
	private static readonly string VehiclePreferences;

	private static readonly string WasRepromptedForVin;

	private static readonly string Id;

	private static readonly string VehicleGuid;

	private static readonly string Guid;

	private static readonly string ActiveVehicleEntry;

	private static readonly string VehicleId;

	private static readonly string MigrationHistory;

	private static readonly string Table;

	private static readonly string OwnerInformation;

	private static readonly string FirstName;

	private static readonly string LastName;

	private static readonly string HomePhoneNumber;

	private static readonly string MobilePhoneNumber;

	private static readonly string Address;

	private static readonly string StoredVehicleDataItem;

	private static readonly string Category;

	private static readonly string Name;

	private static readonly string Time;

	private static readonly string Data;

	private static readonly string IsCompressed;

	private static readonly string Vehicle;

	private static readonly string LastScanTime;

	private static readonly string Vin;

	private static readonly string VinSource;

	private static readonly string Fingerprint;

	private static readonly string PidFingerprint;

	private static readonly string Obd2Protocol;

	private static readonly string EnhancedNetworkProtocol;

	private static readonly string EnhancedNetworkGroupingCode;

	private static readonly string LegacyFingerprint;

	private static readonly string Year;

	private static readonly string Make;

	private static readonly string Model;

	private static readonly string Option;

	private static readonly string Type;

	private static readonly string Notes;

	private static readonly string BrakeSpecificFuelConsumption;

	private static readonly string FuelType;

	private static readonly string FuelRateCalculationMethod;

	private static readonly string FuelCostPerUnit;

	private static readonly string EngineDisplacement;

	private static readonly string VolumetricEfficiency;

	private static readonly string FuelTankCapacity;

	private static readonly string SpeedScaleFactor;

	private static readonly string VehicleEnhancedModule;

	private static readonly string ScannedForPids;

	private static readonly string ExtendedAddress;

	private static readonly string CANBusPins;

	private static readonly string BaudRate;

	private static readonly string Protocol;

	private static readonly string VehicleEnhancedPid;

	private static readonly string ModuleAddress;

	private static readonly string ModuleExtendedAddress;

	private static readonly string ModuleName;

	private static readonly string PidType;

	private static readonly string UniqueId;

	private static readonly string VehicleTripMeterState;

	private static readonly string TotalDistance;

	private static readonly string TotalFuel;

	private static readonly string Trip0TotalDistance;

	private static readonly string Trip0TotalFuel;

	private static readonly string Trip1TotalDistance;

	private static readonly string Trip1TotalFuel;

	private static readonly string Trip2TotalDistance;

	private static readonly string Trip2TotalFuel;

	private static readonly string ActiveTripMeterIndex;

	private static readonly string VehicleHealthState;

	private static readonly string IsMILOn;

	private static readonly string NumberOfConfirmedTroubleCodes;

	private static readonly string FuelLevelPercentage;

	private static readonly string HybridBatteryRemaining;

	private static readonly string DistanceTraveledWithMILOn;

	private static readonly string TimeRunWithMILOn;

	private static readonly string VehicleModule;

	private static readonly string VehiclePid;

	private static readonly string VehicleTransmission;

	private static readonly string TransmissionType;

	private static readonly string PowerTrainType;

	private static readonly string FinalDriveData;

	private static readonly string GearsData;

	private static readonly string VehicleWheel;

	private static readonly string WidthMM;

	private static readonly string Ratio;

	private static readonly string RimDiameterInches;

	private static readonly string VehicleDimensions;

	private static readonly string MassKg;

	private static readonly string HeightMeters;

	private static readonly string WidthMeters;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static KeyedAttributeNames()
	{

	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public KeyedAttributeNames()
		: base()
	{
	}
}

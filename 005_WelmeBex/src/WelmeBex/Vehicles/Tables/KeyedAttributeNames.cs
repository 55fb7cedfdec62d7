/*
 * Pairs a private static string field with each member of the nested Key enum, with both lists
 * holding 41 names in the same order. The names match table classes in this namespace and their
 * columns, such as VehicleBuild and its EnhancedAvailable column. A column name shared by several
 * tables appears only once.
 */
using System;
using System.Reflection;
using NineRays.Obfuscator;

namespace WelmeBex.Vehicles.Tables
{
	/// <summary>
	/// keyed attribute names.
	/// </summary>
	internal class KeyedAttributeNames
	{
		// Attribute name fields
		private static readonly string LanromexModelVinCode;
		/// <summary>
		/// Id, VehicleYear, VehicleMakeId, ModelVinCode and VehicleModelId are columns of several
		/// code tables, so each name serves every table that has it.
		/// </summary>
		private static readonly string Id;
		private static readonly string VehicleYear;
		private static readonly string VehicleMakeId;
		private static readonly string ModelVinCode;
		private static readonly string VehicleModelId;
		private static readonly string VehicleOptionId;
		private static readonly string LanromexOptionVinCode;
		private static readonly string OptionVinCode;
		private static readonly string VehicleBuildId;
		private static readonly string VehicleBuild;
		/// <summary>
		/// Year through EnhancedMaxVersion name VehicleBuild's columns. Make and Model name the
		/// single text columns of VehicleMake and VehicleModel.
		/// </summary>
		private static readonly string Year;
		private static readonly string MakeId;
		private static readonly string ModelId;
		private static readonly string OptionId;
		private static readonly string EnhancedAvailable;
		private static readonly string EnhancedMinVersion;
		private static readonly string EnhancedMaxVersion;
		private static readonly string VehicleMake;
		private static readonly string Make;
		private static readonly string VehicleModel;
		private static readonly string Model;
		private static readonly string VehicleOption;
		private static readonly string Option;
		private static readonly string MazdaModelVinCode;
		private static readonly string MazdaOptionVinCode;
		private static readonly string NissanBodyVinCode;
		private static readonly string BodyVinCode;
		private static readonly string NissanModelVinCode;
		private static readonly string NissanOptionVinCode;
		private static readonly string ToyotaVinCode;
		private static readonly string VinCodeRegex;
		private static readonly string TotalRepeatedRegexCount;
		private static readonly string VinDecodingClass;
		private static readonly string DecodingClass;
		private static readonly string WmiVinCode;
		private static readonly string VinDecodingClassId;
		private static readonly string Wmi;
		private static readonly string FamilyCode;
		private static readonly string FCAOptionVinCode;
		private static readonly string FCAModelVinCode;

		/// <summary>
		/// Values count from 0 in declaration order: LanromexModelVinCode is 0, Id is 1 and
		/// FCAModelVinCode is 40. Inserting or reordering a member shifts every later value and
		/// puts the enum out of step with the field list above.
		/// </summary>
		[Obfuscation(Exclude = false)]
		internal enum Key
		{
			LanromexModelVinCode,
			Id,
			VehicleYear,
			VehicleMakeId,
			ModelVinCode,
			VehicleModelId,
			VehicleOptionId,
			LanromexOptionVinCode,
			OptionVinCode,
			VehicleBuildId,
			VehicleBuild,
			Year,
			MakeId,
			ModelId,
			OptionId,
			EnhancedAvailable,
			EnhancedMinVersion,
			EnhancedMaxVersion,
			VehicleMake,
			Make,
			VehicleModel,
			Model,
			VehicleOption,
			Option,
			MazdaModelVinCode,
			MazdaOptionVinCode,
			NissanBodyVinCode,
			BodyVinCode,
			NissanModelVinCode,
			NissanOptionVinCode,
			ToyotaVinCode,
			VinCodeRegex,
			TotalRepeatedRegexCount,
			VinDecodingClass,
			DecodingClass,
			WmiVinCode,
			VinDecodingClassId,
			Wmi,
			FamilyCode,
			FCAOptionVinCode,
			FCAModelVinCode
		}
	}
}

using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.TripManagement
{
	/// <summary>
	/// Trip figures that can be shown. The numbers are fixed explicitly from FuelRate onward, so
	/// keep them stable if entries are reordered.
	/// </summary>
	[ObfuscationAttribute(Exclude = false)]
	public enum TripDisplayItem
	{
		[GeneralResourcefulDescription(StringsKeys.FuelEconomy)]
		FuelEconomy,

		[GeneralResourcefulDescription(StringsKeys.FuelConsumed)]
		FuelConsumed,

		[GeneralResourcefulDescription(StringsKeys.FuelRate)]
		FuelRate = 2,

		[GeneralResourcefulDescription(StringsKeys.MaximumSpeed)]
		MaxSpeed = 3,

		[GeneralResourcefulDescription(StringsKeys.AverageSpeed)]
		AverageSpeed = 4,

		[GeneralResourcefulDescription(StringsKeys.TripDistance)]
		Distance = 5,

		[GeneralResourcefulDescription(StringsKeys.FuelCost)]
		FuelCost = 6,

		[GeneralResourcefulDescription(StringsKeys.HardAccelerations)]
		HardAccelerations = 7,

		[GeneralResourcefulDescription(StringsKeys.HardBrakes)]
		HardBrakes = 8,

		[GeneralResourcefulDescription(StringsKeys.OverSpeed)]
		OverSpeed = 9
	}
}

/*
 * Lists the trip figures that can be displayed, each with a resource key for its label.
 * FuelEconomy and FuelConsumed take the implicit values 0 and 1, and the rest are numbered
 * explicitly from 2 to 9 in sequence, so the values run unbroken from 0 to 9.
 */
using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.TripManagement
{
	[ObfuscationAttribute(Exclude = false)]
	public enum TripDisplayItem
	{
		[GeneralResourcefulDescription(StringsKeys.FuelEconomyText)]
		FuelEconomy,

		[GeneralResourcefulDescription(StringsKeys.FuelText)]
		FuelConsumed,

		[GeneralResourcefulDescription(StringsKeys.FuelRateText)]
		FuelRate = 2,

		[GeneralResourcefulDescription(StringsKeys.MaxSpeedText)]
		MaxSpeed = 3,

		[GeneralResourcefulDescription(StringsKeys.AverageSpeedText)]
		AverageSpeed = 4,

		[GeneralResourcefulDescription(StringsKeys.TripDistanceCaption)]
		Distance = 5,

		[GeneralResourcefulDescription(StringsKeys.FuelCostCaption)]
		FuelCost = 6,

		[GeneralResourcefulDescription(StringsKeys.HardAccelerationsText)]
		HardAccelerations = 7,

		[GeneralResourcefulDescription(StringsKeys.HardBrakesText)]
		HardBrakes = 8,

		[GeneralResourcefulDescription(StringsKeys.OverSpeedText)]
		OverSpeed = 9
	}
}

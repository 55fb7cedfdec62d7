/*
 * Lists the measured distances for a timed run, from a quarter mile down to 60 feet, with display
 * labels.
 */
using System.ComponentModel;
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(Exclude = false)]
	public enum QuarterMileDistance
	{
		[Description("1/4 mi")]
		QuarterMile,

		[Description("1000 ft")]
		ThousandFeet,

		[Description("1/8 mi")]
		OneEigthMile,

		[Description("330 ft")]
		ThreeHundredThirtyFeet,

		[Description("60 ft")]
		SixtyFeet
	}
}

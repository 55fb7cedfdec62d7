/*
 * Lists the speed targets for a timed acceleration run, from 0-10 up to 0-200 in steps of 10. Each
 * value equals its top speed, so the number itself gives the target; for example, ZeroToSixty is
 * 60 and is labelled "0-60". No unit appears in either the values or the labels.
 */
using System.ComponentModel;
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(Exclude = false)]
	public enum QuarterMileSpeed
	{
		[Description("0-10")]
		ZeroToTen = 10,

		[Description("0-20")]
		ZeroToTwenty = 20,

		[Description("0-30")]
		ZeroToThirty = 30,

		[Description("0-40")]
		ZeroToForty = 40,

		[Description("0-50")]
		ZeroToFifty = 50,

		[Description("0-60")]
		ZeroToSixty = 60,

		[Description("0-70")]
		ZeroToSeventy = 70,

		[Description("0-80")]
		ZeroToEighty = 80,

		[Description("0-90")]
		ZeroToNinety = 90,

		[Description("0-100")]
		ZeroToOneHundred = 100,

		[Description("0-110")]
		ZeroToOneHundredTen = 110,

		[Description("0-120")]
		ZeroToOneHundredTwenty = 120,

		[Description("0-130")]
		ZeroToOneHundredThirty = 130,

		[Description("0-140")]
		ZeroToOneHundredForty = 140,

		[Description("0-150")]
		ZeroToOneHundredFifty = 150,

		[Description("0-160")]
		ZeroToOneHundredSixty = 160,

		[Description("0-170")]
		ZeroToOneHundredSeventy = 170,

		[Description("0-180")]
		ZeroToOneHundredEighty = 180,

		[Description("0-190")]
		ZeroToOneHundredNinety = 190,

		[Description("0-200")]
		ZeroToTwoHundred = 200
	}
}

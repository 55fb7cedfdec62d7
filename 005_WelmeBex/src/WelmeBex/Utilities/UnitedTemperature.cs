/*
 * Celsius and Fahrenheit pair; the offset in the formula makes both conversions overridden.
 */
#region Using Directives

using System;

#endregion

namespace WelmeBex.Utilities
{
	public class UnitedTemperature : UnitedDouble
	{
		#region Methods
		
		public UnitedTemperature() : base(1, "° C", "° F")
		{
		}
		
		public override Double ConvertToEnglish(double value)
		{
			// For example, 100 °C gives 1.8 × 100 + 32 = 212 °F.
			return (9.0 / 5.0) * value + 32;
		}
		
		public override Double ConvertToMetric(double value)
		{
            return (5.0 / 9.0) * (value - 32);
        }
		
		#endregion

	}
}

/*
 * Base event data carrying a single new double value from fuel calculations; FuelRateEventArgs
 * extends it with a time.
 */
#region Using Directives

using System;

#endregion

namespace WelmeBex.Utilities.Fuel
{
	public class FuelCalculatorEventArgs : EventArgs
	{
		#region Fields
		
		private double m_newValue;
		
		#endregion

		#region Construction
		
		/// <summary>
		/// Raised when the fuel calculator produces a new value.
		/// </summary>
		public FuelCalculatorEventArgs(double newValue)
		{
			m_newValue = newValue;
		}
		
		#endregion
		
		#region Properties
		
		public double NewValue
		{
			get { return m_newValue; }
		}
		
		#endregion
	}
}

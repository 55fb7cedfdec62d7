/*
 * Fuel-rate event data: hands the value to FuelCalculatorEventArgs and adds the time the rate
 * applies to.
 */
#region Using Directives

using System;

#endregion

namespace WelmeBex.Utilities.Fuel
{
	public class FuelRateEventArgs : FuelCalculatorEventArgs
	{
		#region Fields

		private DateTime m_time;
		
		#endregion

		#region Construction
		
		public FuelRateEventArgs(double newValue, DateTime time) : base(newValue)
		{
			m_time = time;
		}
		
		#endregion
		
		#region Properties
		public DateTime Time
		{
			get { return m_time; }
		}
		
		#endregion
	}
}

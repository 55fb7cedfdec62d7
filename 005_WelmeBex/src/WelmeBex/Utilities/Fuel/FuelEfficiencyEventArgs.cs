/*
 * Event data for a fuel-economy update: an instant value and a running total (named as MPG), the
 * time they apply to, and an Initializing flag. The three-argument constructor passes false for
 * Initializing. All values are set once at construction.
 */
#region Using Directives

using System;

#endregion

namespace WelmeBex.Utilities.Fuel
{
	/// <summary>
	/// Reports instant and total fuel economy at a point in time.
	/// </summary>
	public class FuelEfficiencyEventArgs : EventArgs
	{
		#region Fields
		
		private double m_instantMPG;
		
		private double m_totalMPG;
		
		private DateTime m_time;
		
		#endregion

		#region Construction
		
		public FuelEfficiencyEventArgs(double instantMPG, double totalMPG, 
					DateTime time) : this(instantMPG, totalMPG, time, false)
		{
   		}
		
		public FuelEfficiencyEventArgs(double instantMPG, double totalMPG, 
					DateTime time, bool initializing)
		{
			m_instantMPG = instantMPG;
			
			m_totalMPG = totalMPG;
			
			m_time = time;
			
			Initializing = initializing;
		}
		
		#endregion
		
		#region Properties
		
		public double InstantMPG
		{
			get { return m_instantMPG; }
		}
		
		public double TotalMPG
		{
			get { return m_totalMPG; }
		}
		
		public DateTime Time
		{
			get { return m_time; }
		}
		
		/// <summary>
		/// Initializing marks updates sent while the calculation is still starting up.
		/// </summary>
		public bool Initializing
		{
			get;
			private set;
		}
		
		#endregion
	}
}

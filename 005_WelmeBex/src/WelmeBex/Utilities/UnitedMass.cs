/*
 * Kilogram and pound unit pair, passing 2.20462262 as conversion factor.
 */
#region Using Directives



#endregion

namespace WelmeBex.Utilities
{
	public class UnitedMass : UnitedDouble
	{
		#region Methods
		
		public UnitedMass() : 
				base(2.20462262, "Kg", "lbs")
		{
		}
		
		#endregion

	}
}

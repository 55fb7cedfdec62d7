/*
 * Holds two read-only numbers, a slope and a y-intercept, which the constructor sets once and the
 * getters return unchanged.
 */
namespace WelmeBex.Utilities
{
	public class Line
	{
		double slope;
		double yIntercept;
		
		public Line (double slope, double yIntercept)
		{
			this.slope = slope;
			this.yIntercept = yIntercept;
		}
		
		public double Slope 
		{ 
			get 
			{ 
				return slope; 
			} 
		}
		
		public double YIntercept 
		{ 
			get 
			{ 
				return yIntercept; 
			} 
		}
	}
}

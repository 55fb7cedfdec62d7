/*
 * Parameter holder whose constructor sets its two private coefficients to 2.0 and 0.65.
 */
namespace Atmosphere
{
	public class ModelParameters
	{
		private double primaryCoefficient;

		private double secondaryCoefficient;

		public ModelParameters()
		{
			primaryCoefficient = 2.0;
			secondaryCoefficient = 0.65;
		}
	}
}

/*
 * Atmosphere model built on ModelBase, holding a default limit, an activity flag, its own
 * parameter set and static air constants.
 */
using System.Collections.Concurrent;

namespace Atmosphere
{
	internal class AtmosphereModel : ModelBase
	{
		public AtmosphereModel()
		{
		}

		private const double DefaultLimit = 20.0;

		private bool isActive;

		private readonly ModelParameters parameters = new ModelParameters();

		private static readonly double GasConstant = 8.314;

		private static readonly double AirMolarMass = 28.97;
	}
}

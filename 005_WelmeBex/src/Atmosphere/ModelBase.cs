/*
 * Shared base on ModelCore that gives subclasses scale and offset factors, both starting at 1.0.
 */
using WelmeBex.OBD2;
using WelmeBex.OBD2.Definitions;
using System.Collections.Concurrent;

namespace Atmosphere
{
	internal class ModelBase : ModelCore
	{
		public ModelBase()
		{
		}

		protected double scaleFactor = 1.0;

		protected double offsetFactor = 1.0;

		private bool isReady;
	}
}

/*
 * Static class that is empty and declares no extension methods.
 */
using WelmeBex.OBD2.Elm327;
using WelmeBex.Resources;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Sensors
{
	public static class SensorPIDExtensionMethods
	{
	}
}

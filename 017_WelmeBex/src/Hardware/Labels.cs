/*
 * Stand-in for the lost texts of the required-monitor check boxes of the I/M standard editor
 * (App.Options.MonitorOptionsPanel). No text for them stands anywhere in the first commit, so each
 * takes its own key as text.
 */
namespace Hardware
{
	internal static class Labels
	{
		internal static string CatalystText()
		{
			return "CatalystText";
		}

		internal static string HeatedCatalystText()
		{
			return "HeatedCatalystText";
		}

		internal static string EvaporativeSystemText()
		{
			return "EvaporativeSystemText";
		}

		internal static string SecondaryAirSystemText()
		{
			return "SecondaryAirSystemText";
		}

		internal static string O2SensorText()
		{
			return "O2SensorText";
		}

		internal static string AcSystemText()
		{
			return "AcSystemText";
		}
	}
}

using System.Collections.Generic;

namespace Hosting
{
	/// <summary>
	/// Usage tracking: page views, events and vehicles, sent only while IsEnabled.
	/// </summary>
	public interface IAnalytics
	{
		bool IsEnabled { get; }

		void Flush();

		void TrackVehicle(string kind, WelmeBex.Utilities.VehicleManagement.Vehicle vehicle);

		void TrackEvent(string name, IDictionary<string, string> properties = null);

		void TrackPage(string name);
	}
}

using System;

using Units;

namespace Obd
{
	/// <summary>
	/// Unit options start at UnitOptions.GetDefault() until changed.
	/// </summary>
	public class StatusReporter : HostWrapper, IReadingSource
	{
		#region Constructors
		internal StatusReporter(ChatSession owner) : base(owner)
		{
		}
		#endregion

		#region Fields
		private EventHandler<ProtocolEventArgs> protocolChanged;
		private UnitOptions unitOptions = UnitOptions.GetDefault();
		#endregion
	}
}

using System;

namespace Modes
{
	/// <summary>
	/// Event data for a progress change in a given display mode.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		private readonly DisplayMode _mode;
		private readonly int _value;
		private readonly bool _completed;

		public ProgressEventArgs(DisplayMode mode, int value, bool completed)
		{
			// The value is stored without any range check, and completed is recorded independently
			// of it.
			this._mode = mode;
			this._value = value;
			this._completed = completed;
		}
	}
}

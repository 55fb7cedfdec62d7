using System;
namespace WelmeBex.Utilities
{
	public class RefreshLimiter
	{
		private TimeSpan timeSpan;

		public RefreshLimiter(int refreshIntervalMsec)
		{
			RefreshInterval = refreshIntervalMsec;
		}

		public int RefreshInterval
		{
			set
			{
				// Interval is taken as milliseconds; 1500 gives a span of 1.5 seconds.
				timeSpan = new TimeSpan(0, 0, 0, 0, value);
			}

		}

		/// <summary>
		/// Read-only with no setter, so it always reports the default false unless assigned by the
		/// constructor.
		/// </summary>
		public bool ShouldRefresh
		{
			get;
		}
	}
}

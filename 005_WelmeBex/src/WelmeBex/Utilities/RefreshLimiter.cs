using System;
namespace WelmeBex.Utilities
{
	public class RefreshLimiter
	{
		private TimeSpan timeSpan;
		private DateTime lastRefresh = DateTime.MinValue;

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
		/// True on the first read and then at most once per interval; a true answer starts the
		/// next interval.
		/// </summary>
		public bool ShouldRefresh
		{
			get
			{
				DateTime now = DateTime.UtcNow;
				if (now - lastRefresh < timeSpan)
					return false;
				lastRefresh = now;
				return true;
			}
		}
	}
}

using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// PID priority map.
	/// </summary>
	public class PIDPriorityMap
	{
		private List<PIDUpdate> pidPriorities;
		
		public PIDPriorityMap ()
		{
			pidPriorities = new List<PIDUpdate>();
		}

		public void ToXml (XmlWriter writer, CultureInfo cultureInfo)
		{
		}

		public void FromXml (XmlNode xmlNode, CultureInfo cultureInfo)
		{
		}
		
		public void SetPIDPriority (PID pid, uint priority)
		{
		}

		public void Clear ()
		{
		}
		
		#region EventHandlers
		/// <summary>
		/// Occurs when PID priority changed.
		/// </summary>
		public event EventHandler<PIDPriorityChangedEventArgs> PIDPriorityChanged;
		/// <summary>
		/// Called when PID priority has changed.
		/// </summary>
		protected void OnPIDPriorityChanged (PIDPriorityChangedEventArgs e)
		{
			// Copies the delegate first so a subscriber removed between check and call cannot
			// leave a null invocation.
			var handler = PIDPriorityChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion
	}
}

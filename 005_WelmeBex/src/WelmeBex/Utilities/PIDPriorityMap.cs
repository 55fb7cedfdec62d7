using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.Linq;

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

		/// <summary>
		/// Writes a PIDPriorityMap element with one PIDPriority element for each PID: the PID's
		/// attributes and its Priority.
		/// </summary>
		public void ToXml (XmlWriter writer, CultureInfo cultureInfo)
		{
			writer.WriteStartElement("PIDPriorityMap");

			foreach (PIDUpdate pidUpdate in pidPriorities)
			{
				writer.WriteStartElement("PIDPriority");
				writer.WriteAttributeString("Priority", pidUpdate.UpdateCycle.ToString(cultureInfo));
				pidUpdate.PID.ToXmlShort(writer, cultureInfo);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads the PIDPriorityMap element below the node; PIDs that are no longer known are
		/// skipped.
		/// </summary>
		public void FromXml (XmlNode xmlNode, CultureInfo cultureInfo)
		{
			Clear();

			XmlNode mapNode = xmlNode["PIDPriorityMap"];

			if (mapNode == null)
			{
				return;
			}

			foreach (XmlNode priorityNode in mapNode.ChildNodes)
			{
				PID pid = PID.FromXml(priorityNode, cultureInfo);

				if (pid != null)
				{
					SetPIDPriority(pid, uint.Parse(priorityNode.Attributes["Priority"].Value, cultureInfo));
				}
			}
		}
		
		public void SetPIDPriority (PID pid, uint priority)
		{
			PIDUpdate pidUpdate = pidPriorities.FirstOrDefault(update => update.PID.Equals(pid));

			if (pidUpdate == null)
			{
				pidPriorities.Add(new PIDUpdate(pid, priority));
			}
			else
			{
				pidUpdate.UpdateCycle = priority;
			}

			OnPIDPriorityChanged(new PIDPriorityChangedEventArgs(pid, priority));
		}

		/// <summary>
		/// The update cycle set for the PID; 1 (every frame) when none is set.
		/// </summary>
		internal uint GetPIDPriority (PID pid)
		{
			PIDUpdate pidUpdate = pidPriorities.FirstOrDefault(update => update.PID.Equals(pid));

			return pidUpdate == null ? 1 : pidUpdate.UpdateCycle;
		}

		public void Clear ()
		{
			pidPriorities.Clear();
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

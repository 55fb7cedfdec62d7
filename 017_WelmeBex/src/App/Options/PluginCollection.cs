using System.Collections.Generic;

namespace App.Options
{
	/// <summary>
	/// The page plug-ins found at start-up.
	/// </summary>
	public class PluginCollection
	{
		internal PluginCollection(List<global::c.PluginDescriptor> plugins)
		{
			Plugins = plugins;
		}

		internal List<global::c.PluginDescriptor> Plugins { get; private set; }
	}
}

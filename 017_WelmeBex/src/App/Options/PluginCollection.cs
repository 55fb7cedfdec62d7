using System.Collections.Generic;

namespace App.Options
{
	/// <summary>
	/// The page plug-ins found at start-up.
	/// </summary>
	public class PluginCollection
	{
		internal PluginCollection(List<PluginDescriptor> plugins)
		{
			Plugins = plugins;
		}

		internal List<PluginDescriptor> Plugins { get; private set; }
	}
}

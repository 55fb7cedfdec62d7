using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using WelmeBex.Interfaces;
using WelmeBex.PIDPlugin;

namespace WelmeBex.PIDPlugin
{
    /// <summary>
    /// What a PID plug-in (a DLL in the program's plug-in folder) implements: the values it adds
    /// to the PID lists, usually CalculatedPIDs over SAE PIDs, which the PID monitor calculates.
    /// </summary>
    public interface IPIDPlugin
    {
        string PluginName { get; }

        /// <summary>
        /// The values the plug-in provides.
        /// </summary>
        WelmeBex.OBD2.PID[] PIDs { get; }

        /// <summary>
        /// The units a value is shown in.
        /// </summary>
        string GetUnitsName(WelmeBex.OBD2.PID pid, WelmeBex.OBD2.UnitSystem unitSystem);

        void Initialize(IPIDPluginContext context);

        void UnInitialize();
    }
}

namespace WelmeBex.OBD2.Plugins
{
    /// <summary>
    /// One value of a PID plug-in.
    /// </summary>
    public class PIDPluginDescriptor
    {
        public PIDPluginDescriptor(IPIDPlugin plugin, PID pid)
        {
            Plugin = plugin;
            PID = pid;
        }

        public IPIDPlugin Plugin { get; private set; }
        public PID PID { get; private set; }

        public string GetUnitsName(UnitSystem unitSystem)
        {
            return Plugin.GetUnitsName(PID, unitSystem);
        }

        /// <summary>
        /// Loads every DLL of the folder and makes one instance of each public class that
        /// implements IPIDPlugin; a descriptor stands for each of their values. A DLL that cannot
        /// be loaded is skipped.
        /// </summary>
        public static List<PIDPluginDescriptor> Discover(string folder)
        {
            List<PIDPluginDescriptor> descriptors = new List<PIDPluginDescriptor>();
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return descriptors;
            }
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetExportedTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types.Where(t => !t.IsAbstract && typeof(IPIDPlugin).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
                {
                    IPIDPlugin plugin = (IPIDPlugin)Activator.CreateInstance(type);
                    descriptors.AddRange((plugin.PIDs ?? new PID[0]).Select(pid => new PIDPluginDescriptor(plugin, pid)));
                }
            }
            return descriptors;
        }
    }

    /// <summary>
    /// The PID plug-ins found at start.
    /// </summary>
    public static class PIDPluginManager
    {
        private static List<PIDPluginDescriptor> descriptors;

        /// <summary>
        /// Null before Initialize.
        /// </summary>
        public static IEnumerable<PIDPluginDescriptor> Plugins
        {
            get { return descriptors; }
        }

        public static bool HasPlugins
        {
            get { return descriptors != null && descriptors.Count > 0; }
        }

        public static bool AreAnyPluginPIDsAvailable
        {
            get { return HasPlugins; }
        }

        public static void Initialize(IContext context, List<PIDPluginDescriptor> plugins)
        {
            descriptors = plugins ?? new List<PIDPluginDescriptor>();
        }

        /// <summary>
        /// Initializes each plug-in once (a plug-in with several values has several descriptors).
        /// </summary>
        public static void InitializePlugins(IPIDPluginContext context)
        {
            if (descriptors == null)
            {
                return;
            }
            foreach (IPIDPlugin plugin in descriptors.Select(descriptor => descriptor.Plugin).Distinct())
            {
                plugin.Initialize(context);
            }
        }

        /// <summary>
        /// Writes the plug-in's type and the value's name, from which LoadDescriptor finds it.
        /// </summary>
        public static void SaveDescriptor(PIDPluginDescriptor descriptor, XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteAttributeString("PIDPluginType", descriptor.Plugin.GetType().FullName);
            writer.WriteAttributeString("Name", descriptor.PID.Name);
        }

        /// <summary>
        /// The descriptor SaveDescriptor wrote, or null when the plug-in is not installed.
        /// </summary>
        public static PIDPluginDescriptor LoadDescriptor(XmlNode node, CultureInfo cultureInfo)
        {
            if (descriptors == null || node.Attributes == null || node.Attributes["PIDPluginType"] == null)
            {
                return null;
            }
            string type = node.Attributes["PIDPluginType"].Value;
            string name = node.Attributes["Name"] == null ? string.Empty : node.Attributes["Name"].Value;
            return descriptors.FirstOrDefault(descriptor => descriptor.Plugin.GetType().FullName == type && descriptor.PID.Name == name);
        }
    }
}

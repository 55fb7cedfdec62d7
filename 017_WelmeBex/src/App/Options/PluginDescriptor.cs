/*
 * Finds plugin types by loading each matching assembly file in a directory and creating an
 * instance of each qualifying type. For each type it keeps the assembly location, the type name
 * and the instance. A failure in a file ends work on that file only: descriptors already added are
 * kept and scanning goes on with the next file. Failures become text lines appended to a static
 * Errors list, so messages build up across calls.
 */
using App.Text;
using WelmeBex.Plugin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace App.Options
{
    /// <summary>
    /// Describes a plugin type found in an assembly.
    /// </summary>
    internal class PluginDescriptor
    {
        private string path;
        private string typeName;
        private IPlugin plugin;
        /// <summary>
        /// Static, so every discovery run shares it and adds to it; nothing here clears it.
        /// </summary>
        private static List<string> errors = new List<string>();

        internal PluginDescriptor(string path, string typeName, IPlugin plugin)
        {
            this.path = path;
            this.typeName = typeName;
            this.plugin = plugin;
        }

        private static PluginDescriptor Create(Assembly assembly, Type type)
        {
            // The instance is created by full type name. A type without a public parameterless
            // constructor makes this throw, and the caller's catch records that against the whole
            // file.
            return new PluginDescriptor(assembly.Location, type.FullName, (IPlugin)assembly.CreateInstance(type.FullName));
        }

        /// <summary>
        /// Loads every matching file in the directory and collects the public plugin types.
        /// </summary>
        public static List<PluginDescriptor> DiscoverPlugins(string directory, string searchPattern)
        {
            List<PluginDescriptor> plugins = new List<PluginDescriptor>();
            // GetFileSystemEntries also returns matching subdirectory names; loading one fails and
            // is recorded as an error.
            foreach (string file in Directory.GetFileSystemEntries(directory, searchPattern))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    foreach (Type type in assembly.GetTypes())
                    {
                        // A qualifying type is public, concrete and implements the named
                        // interface; passing false makes the name match case-sensitive.
                        if (type.IsPublic && !type.IsAbstract && type.GetInterface((string)StringDecoder.fgi(), false) != null)
                        {
                            PluginDescriptor descriptor = Create(assembly, type);
                            plugins.Add(descriptor);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // For a type-load failure, each loader exception and its inner message are
                    // recorded, so the individual causes are kept and not only the summary
                    // message.
                    if (ex is ReflectionTypeLoadException loadException)
                    {
                        errors.Add(string.Format((string)StringDecoder.fgj(), file, ex.Message));
                        errors.Add((string)StringDecoder.fgk());
                        foreach (Exception loaderException in loadException.LoaderExceptions)
                        {
                            errors.Add(string.Format((string)StringDecoder.fgl(), loaderException.Message));
                            if (loaderException.InnerException != null)
                            {
                                errors.Add(string.Format((string)StringDecoder.fgm(), loaderException.InnerException.Message));
                            }
                        }
                    }
                    else
                    {
                        errors.Add(string.Format((string)StringDecoder.fgj(), file, ex.Message));
                        if (ex.InnerException != null)
                        {
                            errors.Add(string.Format((string)StringDecoder.fgm(), ex.InnerException.Message));
                        }
                    }
                }
            }
            return plugins;
        }

        public string Path => path;

        public string TypeName => typeName;

        public IPlugin Plugin => plugin;

        public static List<string> Errors => errors;
    }
}

/*
 * Keeps the in-memory list of data map tables, filled once from disk when the class is first used
 * and changed only through its add and remove methods. The static constructor loads every table
 * file in the data folder without re-saving it and sorts the list by creation time; later
 * additions are saved and appended, and removals also delete the file.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using WelmeBex.Utilities;

#endregion

namespace WelmeBex.OBD2.Applications.Logs
{
    public static class DataMapConfigurationManager
    {

        #region Constructor
        /// <summary>
        /// A file that fails to load is skipped, and a failure of the scan itself leaves the list
        /// empty; no error reaches the caller.
        /// </summary>
        static DataMapConfigurationManager()
        {
            _configurations = new List<DataMapConfiguration>();
            _dataMapConfigurationPath = null;
            try
            {
                string fileFilter = string.Format("*.{0}", "dmconfig");
                foreach (string fileName in Directory.GetFiles(DataMapConfigurationPath, fileFilter))
                {
                    try
                    {
                        AddConfiguration(DataMapConfiguration.Load(fileName), true);
                    }
                    catch
                    {
                    }
                }

                // Sorted oldest first by CreatedDate; later additions are appended without
                // re-sorting.
                _configurations.Sort(delegate(DataMapConfiguration cfg1, DataMapConfiguration cfg2) 
                                        { return cfg1.CreatedDate.CompareTo(cfg2.CreatedDate); });

            }
            catch
            {
            }
        }
        #endregion

        #region Private Variables
        private static List<DataMapConfiguration> _configurations;
        private static string _dataMapConfigurationPath;
        #endregion

        #region Private Implementation

        internal static string DataMapConfigurationPath
        {
            get
            {
                // Computed, with the directory created, on first use only, then cached; the
                // constructor reads it first, so the folder exists before any table is saved.
                if (string.IsNullOrEmpty(_dataMapConfigurationPath))
                {
                    string configFile = Path.Combine(App.Options.MainForm.AppDataDirectory, "DataMap Tables");
                    FileUtility.CreateDirectory(configFile);
                    _dataMapConfigurationPath = configFile;
                }
                return _dataMapConfigurationPath;
            }
        }
        #endregion

        #region implementation

        public static int NumberOfConfigurations
        {
            get { return _configurations.Count; }
        }

        public static bool DoesNameExist(string name)
        {
            foreach (DataMapConfiguration configuration in _configurations)
            {
                if (configuration.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Suffixes are built from the original name, not chained: if Map and Map_1 exist, Map
        /// becomes Map_2. The comparison is exact and case-sensitive.
        /// </summary>
        public static void EnsureUniqueName(DataMapConfiguration configuration)
        {
            string name = configuration.Name;
            int name_i = 1;
            while (DoesNameExist(name))
            {
                name = string.Format("{0}_{1}", configuration.Name, name_i);
                ++name_i;
            }
            configuration.Name = name;
        }

        internal static void AddConfiguration(DataMapConfiguration configuration)
        {
            AddConfiguration(configuration, false);
        }

        /// <summary>
        /// Tables missing any of the three items are dropped silently. The flag is true only for
        /// files just loaded at startup, so they are not written back; the internal overload passes
        /// false, which saves the table at once.
        /// </summary>
        private static void AddConfiguration(DataMapConfiguration configuration, bool isNew)
        {
            if (configuration.RowItem != null && configuration.ColumnItem != null && configuration.CellItem != null)
            {
                _configurations.Add(configuration);
                if (!isNew)
                {
                    configuration.Save();
                }
            }
        }

        /// <summary>
        /// Lookup uses reference equality, since the class does not override Equals, so only the
        /// same instance that was added is removed.
        /// </summary>
        internal static void RemoveConfiguration(DataMapConfiguration configuration)
        {
            if (_configurations.Contains(configuration))
            {
                _configurations.Remove(configuration);
                configuration.Delete();
            }
        }

        /// <summary>
        /// Puts an edited table in the list at the place of the one it was cloned from (appended
        /// if that one is not listed). Files are not touched: the caller has saved the new table
        /// and deleted the old file on a rename.
        /// </summary>
        internal static void ReplaceConfiguration(DataMapConfiguration oldConfiguration, DataMapConfiguration newConfiguration)
        {
            int index = _configurations.IndexOf(oldConfiguration);
            if (index >= 0)
            {
                _configurations[index] = newConfiguration;
            }
            else
            {
                _configurations.Add(newConfiguration);
            }
        }

        public static DataMapConfiguration[] GetConfigurations()
        {
            return _configurations.ToArray();
        }
        #endregion
        
    }
}

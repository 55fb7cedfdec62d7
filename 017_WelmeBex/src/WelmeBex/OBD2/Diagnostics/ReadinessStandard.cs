using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using WelmeBex.OBD2.Metadata;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// An inspection rule for emission readiness: which monitors must be complete, and how many
    /// other supported monitors may still be incomplete. Custom rules name a state, a county and
    /// the model years they apply to.
    /// </summary>
    public class ReadinessStandard
    {
        public ReadinessStandard(string state, string county, string years, bool catRequired, bool evapRequired,
            bool secAirRequired, bool o2Required, bool o2HeaterRequired, bool egrRequired, int allowedNotComplete)
            : this(null, state, county, years, catRequired, evapRequired, secAirRequired, o2Required, o2HeaterRequired,
                   egrRequired, allowedNotComplete, true)
        {
        }

        internal ReadinessStandard(string name, string state, string county, string years, bool catRequired, bool evapRequired,
            bool secAirRequired, bool o2Required, bool o2HeaterRequired, bool egrRequired, int allowedNotComplete, bool isCustom)
        {
            State = state ?? string.Empty;
            County = county ?? string.Empty;
            Years = years ?? string.Empty;
            CatRequired = catRequired;
            EvapRequired = evapRequired;
            SecAirRequired = secAirRequired;
            O2Required = o2Required;
            O2HeaterRequired = o2HeaterRequired;
            EGRRequired = egrRequired;
            AllowedNotComplete = allowedNotComplete;
            IsCustom = isCustom;
            Name = name ?? BuildName(State, County, Years);
        }

        public string Name { get; private set; }
        public string State { get; private set; }
        public string County { get; private set; }
        public string Years { get; private set; }
        public bool CatRequired { get; private set; }
        public bool EvapRequired { get; private set; }
        public bool SecAirRequired { get; private set; }
        public bool O2Required { get; private set; }
        public bool O2HeaterRequired { get; private set; }
        public bool EGRRequired { get; private set; }
        public int AllowedNotComplete { get; private set; }
        public bool IsCustom { get; private set; }

        /// <summary>
        /// True when the monitor must be complete under this standard.
        /// </summary>
        public bool Requires(Monitor monitor)
        {
            switch (monitor)
            {
                case Monitor.Catalyst:
                case Monitor.HeatedCatalyst:
                case Monitor.NMHCCatalyst:
                    return CatRequired;
                case Monitor.EvaporativeSystem:
                    return EvapRequired;
                case Monitor.SecondaryAirSystem:
                    return SecAirRequired;
                case Monitor.OxygenSensor:
                case Monitor.ExhaustGasSensor:
                    return O2Required;
                case Monitor.OxygenSensorHeater:
                    return O2HeaterRequired;
                case Monitor.EGRSystem:
                case Monitor.EGRVVTSystem:
                    return EGRRequired;
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        private static string BuildName(string state, string county, string years)
        {
            string name = state;
            if (!string.IsNullOrEmpty(county))
            {
                name += " - " + county;
            }
            if (!string.IsNullOrEmpty(years))
            {
                name += " (" + years + ")";
            }
            return name;
        }

        internal void ToXml(XmlWriter writer)
        {
            writer.WriteStartElement("ReadinessStandard");
            writer.WriteAttributeString("State", State);
            writer.WriteAttributeString("County", County);
            writer.WriteAttributeString("Years", Years);
            writer.WriteAttributeString("CatRequired", XmlConvert.ToString(CatRequired));
            writer.WriteAttributeString("EvapRequired", XmlConvert.ToString(EvapRequired));
            writer.WriteAttributeString("SecAirRequired", XmlConvert.ToString(SecAirRequired));
            writer.WriteAttributeString("O2Required", XmlConvert.ToString(O2Required));
            writer.WriteAttributeString("O2HeaterRequired", XmlConvert.ToString(O2HeaterRequired));
            writer.WriteAttributeString("EGRRequired", XmlConvert.ToString(EGRRequired));
            writer.WriteAttributeString("AllowedNotComplete", XmlConvert.ToString(AllowedNotComplete));
            writer.WriteEndElement();
        }

        internal static ReadinessStandard FromXml(XmlNode node)
        {
            Func<string, string> text = name => node.Attributes[name] == null ? string.Empty : node.Attributes[name].Value;
            Func<string, bool> flag = name => text(name).Length > 0 && XmlConvert.ToBoolean(text(name));
            return new ReadinessStandard(text("State"), text("County"), text("Years"), flag("CatRequired"), flag("EvapRequired"),
                flag("SecAirRequired"), flag("O2Required"), flag("O2HeaterRequired"), flag("EGRRequired"),
                text("AllowedNotComplete").Length > 0 ? XmlConvert.ToInt32(text("AllowedNotComplete")) : 0);
        }
    }

    /// <summary>
    /// The readiness standards to choose from: the built-in US EPA rules, then the custom ones
    /// read from the user's standards files.
    /// </summary>
    public static class EmissionsReadiness
    {
        private static readonly object standardsLock = new object();
        private static readonly List<string> customFiles = new List<string>();
        private static readonly List<ReadinessStandard> customStandards = new List<ReadinessStandard>();

        /// <summary>
        /// US EPA: model years 1996-2000 may have two incomplete monitors, 2001 and newer one.
        /// </summary>
        private static readonly ReadinessStandard[] builtInStandards =
        {
            new ReadinessStandard("EPA 1996-2000", "EPA", string.Empty, "1996-2000", false, false, false, false, false, false, 2, false),
            new ReadinessStandard("EPA 2001+", "EPA", string.Empty, "2001+", false, false, false, false, false, false, 1, false)
        };

        public static ReadinessStandard[] ReadinessStandards
        {
            get
            {
                lock (standardsLock)
                {
                    return builtInStandards.Concat(customStandards).ToArray();
                }
            }
        }

        /// <summary>
        /// Reads the custom standards of a file (if it exists) and remembers the file for
        /// ReloadReadinessStandards.
        /// </summary>
        public static void AddCustomReadinessFile(string path)
        {
            lock (standardsLock)
            {
                if (!customFiles.Contains(path))
                {
                    customFiles.Add(path);
                }
                customStandards.AddRange(Load(path));
            }
        }

        public static void AddCustomReadinessStandard(ReadinessStandard standard)
        {
            lock (standardsLock)
            {
                customStandards.Add(standard);
            }
        }

        public static void RemoveCustomReadinessStandard(ReadinessStandard standard)
        {
            lock (standardsLock)
            {
                customStandards.Remove(standard);
            }
        }

        /// <summary>
        /// Writes the custom standards to the file.
        /// </summary>
        public static void SaveCustomReadinessStandards(string path)
        {
            lock (standardsLock)
            {
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    writer.WriteStartElement("ReadinessStandards");
                    foreach (ReadinessStandard standard in customStandards)
                    {
                        standard.ToXml(writer);
                    }
                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Forgets the custom standards and reads the added files again.
        /// </summary>
        public static void ReloadReadinessStandards()
        {
            lock (standardsLock)
            {
                customStandards.Clear();
                foreach (string path in customFiles)
                {
                    customStandards.AddRange(Load(path));
                }
            }
        }

        private static IEnumerable<ReadinessStandard> Load(string path)
        {
            List<ReadinessStandard> standards = new List<ReadinessStandard>();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return standards;
            }
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode node in document.GetElementsByTagName("ReadinessStandard"))
            {
                standards.Add(ReadinessStandard.FromXml(node));
            }
            return standards;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using App.Options;
using Units;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The unit sets behind the unit preference: a reading taken in metric units is shown in the
    /// unit the set chose (scale, offset and reciprocal rules), and the chosen set is kept in the
    /// preferences' defaults file.
    /// </summary>
    public class UnitsTests : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public UnitsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>The metric value converted into the unit the set chose for the measurement.</summary>
        private static double Shown(UnitOptions set, MeasurementUnit measurement, double metricValue)
        {
            string chosen = ((Dictionary<MeasurementUnit, string>)typeof(UnitOptions).GetField("units", Members).GetValue(set))[measurement];
            object catalog = typeof(UnitCatalogs).GetMethod("ForMeasurement", Members).Invoke(null, new object[] { measurement });
            Unit unit = ((Dictionary<string, Unit>)typeof(UnitCatalog).GetField("units", Members).GetValue(catalog))[chosen];
            return ((UnitConverter)typeof(Unit).GetProperty("Converter", Members).GetValue(unit))(metricValue);
        }

        [Fact]
        public void TheEnglishSetShowsMetricReadingsInEnglishUnitsAndIsKeptInTheDefaultsFile()
        {
            UnitOptions english = UnitOptions.EnglishSystem;
            Assert.Equal(100.0, Shown(UnitOptions.MetricSystem, MeasurementUnit.Speed, 100), 6);
            Assert.Equal(62.137, Shown(english, MeasurementUnit.Speed, 100), 3);
            Assert.Equal(212.0, Shown(english, MeasurementUnit.Temperature, 100), 6);
            Assert.Equal(-40.0, Shown(english, MeasurementUnit.Temperature, -40), 6);
            Assert.Equal(14.504, Shown(english, MeasurementUnit.FluidPressure, 100), 3);
            Assert.Equal(23.521, Shown(english, MeasurementUnit.FuelEconomy, 10), 3);
            Assert.Equal(1.323, Shown(english, MeasurementUnit.Airflow, 10), 3);
            Assert.Equal(73.756, Shown(english, MeasurementUnit.Torque, 100), 3);

            // A new defaults file starts from the metric set; the English one chosen is read back.
            string preferencesFile = Path.Combine(folder, "preferences");
            string defaultsFile = Path.Combine(folder, "defaults");
            PollingModel saved = new PollingModel(preferencesFile, defaultsFile);
            Assert.Equal(100.0, Shown(saved.Defaults.Store, MeasurementUnit.Speed, 100), 6);
            saved.Defaults.Store = english.Clone();
            saved.Save();
            PollingModel loaded = new PollingModel(preferencesFile, defaultsFile);
            Assert.Equal(62.137, Shown(loaded.Defaults.Store, MeasurementUnit.Speed, 100), 3);
            Assert.Equal(212.0, Shown(loaded.Defaults.Store, MeasurementUnit.Temperature, 100), 6);
        }
    }
}

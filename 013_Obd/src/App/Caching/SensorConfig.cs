/*
 * Builds one fixed BasicSetting when constructed: a 0–24 volt scale in volts, a one-unit
 * SizedRecord and a UniqueId made from decoded text.
 */
using App.StringDecoding;
using Commands;
using Obd;
using Units;

namespace App.Caching
{
    public class SensorConfig
    {
        public readonly BasicSetting Parameters;

        internal SensorConfig()
        {
            // Reading Keys.lookupKey here runs the static constructor of Keys first, so the key is
            // decoded before BasicSetting receives it.
            Parameters = new BasicSetting(Keys.lookupKey, 0, 0, true, new SizedRecord(1), FuelQuality.MediumHigh, MeasurementUnit.Volts, new Scale(new ValueRange(0d, 24d), MeasurementUnit.Volts), new UniqueId((string)StringDecoder.aktp()));
        }

        private static class Keys
        {
            internal static readonly string lookupKey;

            static Keys()
            {
                // Runs once, on first access to Keys.
                lookupKey = (string)StringDecoder.ahzo();
            }
        }
    }
}

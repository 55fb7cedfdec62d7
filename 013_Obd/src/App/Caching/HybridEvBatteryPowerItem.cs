/*
 * Defines a derived electric-power value; its caption, unit, a 0 to 500000 scale and its id are
 * all fixed in the base constructor call.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;
using Units;

namespace App.Caching
{
    public class HybridEvBatteryPowerItem : DerivedValue
    {
        /// <summary>
        /// Nullable, so it starts out holding no value.
        /// </summary>
        private double? previousValue;

        internal HybridEvBatteryPowerItem(int priority)
            : base(Strings.HybridEVBatteryPowerCaption, priority, MeasurementUnit.ElectricPower, new Scale(new ValueRange(0d, 500000d), MeasurementUnit.ElectricPower), new UniqueId((string)StringDecoder.akqs()))
        {
        }
    }
}

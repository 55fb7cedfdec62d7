/*
 * Sensor PID whose description comes from localized strings by IdName, so assigning it does
 * nothing. Display type and measuring device are set privately.
 */
using Localizations;
using WelmeBex.Localize;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Sensors
{
    public class SensorPID : PID
    {
        internal SensorDisplayType SensorDisplayType { get; private set; }

        public SensorMeasuringDevice MeasuringDevice { get; private set; }

        public override string Description
        {
            get { return Strings.Get(IdName); }
            protected set { ;}
        }
    }
}

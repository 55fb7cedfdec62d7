/*
 * Names the sensor devices a component can require, as listed by IReadSensors.
 */
using System.Reflection;

namespace WelmeBex.Utilities.Sensors
{
    [ObfuscationAttribute(Exclude = false)]
    public enum SensorMeasuringDevice
    {
        Accelerometer,
        Gyroscope,
        Attitude,
        Magnetometer
    }
}

/*
 * Contract for parts that state which sensor devices they need readings from.
 */
using System.Runtime.CompilerServices;


namespace WelmeBex.Utilities.Sensors
{
    public interface IReadSensors
    {
        SensorMeasuringDevice[] RequiredSensors { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
